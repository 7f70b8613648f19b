#!/usr/bin/env bash
# Restores and builds MeltaRex.sln, then runs, under Mono, every NUnit test of the built parts that can run here.
# Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build MeltaRex.sln -c Debug -nologo -v q -clp:ErrorsOnly
# The data tests reach the SQL Server stand-in (PostgreSQL behind it) on 127.0.0.1.
stubs/SqlServer/start.sh

# The assemblies of the parts that hold tests (their project files reference NUnit).
assemblies=()
for proj in $(grep -l 'Include="NUnit"' */*.csproj); do
  assemblies+=("bin/Debug/$(basename "$proj" .csproj).dll")
done
runner=$(ls ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
# Tests left out here, with the reason, are listed in README.md (Tests).
where=$(grep -v '^\s*#' tests-left-out.txt | grep -v '^\s*$' | sed 's/.*/!(&)/' | paste -sd'&' - | sed "s/&/ and /g" || true)
run=(mono "$runner" "${assemblies[@]}" --noresult --inprocess --skipnontestassemblies)
[ -n "$where" ] && run+=(--where "$where")
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"
else
  "${run[@]}"
fi
