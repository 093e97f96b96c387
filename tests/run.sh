#!/usr/bin/env bash
# Builds both parts and the tests, runs the tests under Mono in a virtual X display with a registry
# of their own, and ends with a line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build 002_QUAVABEX/example/QuavabexExample.csproj -nologo -v quiet && dotnet build tests/Beldazo.Tests.csproj -nologo -v quiet || exit 1
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
log=$(mktemp)
HOME=$(mktemp -d) MONO_VISUAL_STYLES=gtkplus xvfb-run -a -s "-screen 0 1024x768x24" \
  mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/Beldazo.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -n 1)
read -r total errors failed skipped <<< "$(echo "$summary" | grep -Eo '[0-9]+' | tr '\n' ' ')"
echo "$((${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${errors:-0} + ${failed:-0})) failed"
rm -f "$log"
exit "$status"
