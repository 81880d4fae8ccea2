#!/usr/bin/env bash
# Builds WelbeRel, MineTra, the stand-ins and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
if [ -f stubs/modemlines/modemlines.c ]; then
  gcc -shared -fPIC -O2 -o stubs/modemlines/libmodemlines.so stubs/modemlines/modemlines.c -ldl
fi
dotnet build tests/Tests.csproj -c Release -nologo -v q
for p in 001_WelbeRel/example/*.csproj; do [ -f "$p" ] && dotnet build "$p" -c Release -nologo -v q; done
export MONO_IOMAP=all
# The runner sits beside the tests and keeps them in its own AppDomain (-noappdomain): unloading a second domain
# runs Windows Forms finalizers that crash Mono; so the program's base directory is the tests' folder.
bin=tests/bin/Release/net48
cp -n ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$bin"/
out=$(mktemp)
set +e
# Output goes to a file, not a pipe: a stand-in left over by a failed test must not hold the run open.
xvfb-run -a env LD_PRELOAD="$PWD/stubs/modemlines/libmodemlines.so" mono "$bin/xunit.console.exe" "$bin/Tests.dll" -parallel none -noappdomain >"$out" 2>&1
rc=$?
pkill -f "$PWD/stubs/" || true
set -e
cat "$out"
summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -n 1)
if [ -n "$summary" ]; then
  total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
  errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
  failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
  skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
  echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
fi
rm -f "$out"
exit $rc
