#!/bin/sh
# Stand-in setup: registers reader.sh (in the program's folder, default: the folder given as $1) in Mono's
# own registry under the keys ShowHelp reads, as reader version 11.0 (DDE service AcroviewR11).
dir="$(cd "${1:-$(dirname "$0")}" && pwd)"
csharp -e '
var lm = Microsoft.Win32.Registry.LocalMachine;
using (var k = lm.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe")) k.SetValue("", "'"$dir"'/reader.sh");
using (var k = lm.CreateSubKey(@"SOFTWARE\Adobe\Acrobat Reader\11.0\InstallPath")) k.SetValue("", "'"$dir"'");
print(lm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe").GetValue(""));
'
