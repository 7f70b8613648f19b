#!/usr/bin/env bash
# The README's add-in example: builds the Outlook stand-in host (src/Program.cs), starts the SQL Server
# stand-in that the add-in's login talks to, then runs the host under Mono on a display (Xvfb when there is none).
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
dotnet build "$root/stubs/OutlookHost/OutlookHost.csproj" -nologo -v q -clp:ErrorsOnly
"$root/stubs/SqlServer/start.sh"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono "$root/bin/Debug/OutlookHost.exe"; else xvfb-run -a mono "$root/bin/Debug/OutlookHost.exe"; fi
