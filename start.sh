#!/usr/bin/env bash
# Starts the program: the SQL Server stand-in first, then MeltaRex.Desktop.App.exe under Mono, on a
# virtual display (Xvfb) when there is no screen. Build first with ./build-and-test.sh or
# dotnet build MeltaRex.sln.
set -euo pipefail
cd "$(dirname "$0")"
stubs/SqlServer/start.sh
export MONO_IOMAP=all
# The program writes beside it in its working folder (its session licence file, a new database's
# folder), so it runs in the user's home folder rather than in the checkout.
exe="$PWD/bin/Debug/MeltaRex.Desktop.App.exe"
cd "$HOME"
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"
else
  exec mono "$exe" "$@"
fi
