#!/bin/bash
# Builds the program and starts it under Mono (with a virtual display when there is none).
set -e
cd "$(dirname "$0")"
dotnet build Shotoku26/Shotoku26.csproj
# started in its folder: アップデート downloads into Update/ of the current folder, where the updater looks
cd Shotoku26/bin/Debug/net48
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a mono Shotoku26.exe "$@"
fi
exec mono Shotoku26.exe "$@"
