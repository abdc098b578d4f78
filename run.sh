#!/bin/bash
# Builds the program and starts it under Mono (with a virtual display when there is none).
set -e
cd "$(dirname "$0")"
dotnet build 003_HandFendevioShotoku26/Shotoku26.csproj
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a mono 003_HandFendevioShotoku26/bin/Debug/net48/Shotoku26.exe "$@"
fi
exec mono 003_HandFendevioShotoku26/bin/Debug/net48/Shotoku26.exe "$@"
