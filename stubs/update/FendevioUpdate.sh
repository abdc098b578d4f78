#!/bin/sh
# Stand-in for the maker's updater FendevioUpdate.exe (not obtainable here); the build puts it beside
# Shotoku26.exe under that name. After ダウンロード the program starts it in the program folder with
#   "<file>|<file>|" ServerURL=<url> [UpdateTestMode]
# and closes. It waits until that program has gone, moves each listed file from Update/ into the
# program folder and starts Shotoku26.exe again with UPDATEFINISH (or UPDATEFAILED=<reason> when a
# file can't be moved), passing on the other arguments.
cd "$(dirname "$0")" || exit 1
files="$1"
shift
# the program's processes: those that have this folder's Shotoku26.exe mapped
for pid in $(grep -lsF "$(pwd)/Shotoku26.exe" /proc/[0-9]*/maps | cut -d/ -f3); do
  while [ -e "/proc/$pid" ]; do sleep 1; done
done
result=UPDATEFINISH
IFS='|'
for f in $files; do
  if ! reason="$(mv -f "Update/$f" "./$f" 2>&1)"; then
    result="UPDATEFAILED=$(echo "$reason" | tr '=' ' ')"
    break
  fi
done
unset IFS
exec mono Shotoku26.exe "$result" "$@"
