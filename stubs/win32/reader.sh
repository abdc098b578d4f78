#!/bin/sh
# Stand-in for the PDF reader the help code finds in the registry (register-reader.sh puts it there).
# It records the file it is asked to open in $WIN32STUB_READER_LOG (default reader.log beside it), where
# libwin32stub.so's DDE calls deliver the Execute commands, and stays open while the program runs.
log="${WIN32STUB_READER_LOG:-$(dirname "$0")/reader.log}"
echo "open $*" >> "$log"
while kill -0 "$PPID" 2>/dev/null; do sleep 1; done
