#!/usr/bin/env bash
# Builds every project of the solution and runs every test: net10.0 tests with `dotnet test`,
# net48 tests under Mono with xunit's console runner.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build BRITETO.sln -c Debug
for proj in tests/*/*.csproj; do
  [ -e "$proj" ] || continue
  if grep -q '<TargetFramework>net48<' "$proj"; then
    name=$(basename "$proj" .csproj)
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    # One process per test class: each class starts the module with the host's process-wide state.
    for class in $(grep -ho 'class [A-Za-z]*Tests\b' "$(dirname "$proj")"/*.cs | sort -u | cut -d' ' -f2); do
      timeout 600 xvfb-run -a mono "$runner" "$(dirname "$proj")/bin/Debug/net48/$name.dll" -noappdomain -class "$name.$class"
    done
  else
    dotnet test "$proj" --no-build
  fi
done
