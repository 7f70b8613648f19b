#!/usr/bin/env bash
# The README's add-in example: starts the SQL Server stand-in that the add-in's login talks to, then the
# Outlook stand-in host (src/Program.cs) under Mono, on a virtual display (Xvfb) when there is no screen,
# given the stand-in's address and SQL login from its SqlServer.conf. Build first with ./build-and-test.sh
# or dotnet build MeltaRex.sln.
# Usage: stubs/OutlookHost/run.sh DBNAME [CAPTION]; DBNAME is a database that the program made with New
# Database (a host never creates one), CAPTION the caption of the add-in's menu button to click
# ("File to IO Add (Copy)" when none is given).
set -euo pipefail
[ $# -ge 1 ] || { echo "usage: $0 DBNAME [CAPTION]" >&2; exit 2; }
root="$(cd "$(dirname "$0")/../.." && pwd)"
"$root/stubs/SqlServer/start.sh"
conf="$root/stubs/SqlServer/SqlServer.conf"
port=$(sed -n 's/^port=//p' "$conf" | head -1); login=$(sed -n 's/^login=//p' "$conf" | head -1)
server=127.0.0.1; [ "$port" = 1433 ] || server="127.0.0.1:$port"
export MONO_IOMAP=all
# As the program, the add-in writes beside it in its working folder (its session licence file), so the
# host runs in the user's home folder.
cd "$HOME"
host=(mono "$root/bin/Debug/OutlookHost.exe" "$server" "${login%%:*}" "${login#*:}" "$@")
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" "${host[@]}"; else exec "${host[@]}"; fi
