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
# One runner a test class: Mono's Windows Forms can take a whole process down, and then only that class is lost.
classes=$(awk '/^namespace /{ns=$2} /^ *public (sealed )?class [A-Za-z0-9_]+/{for(i=1;i<=NF;i++) if($i=="class"){c=$(i+1); sub(/[^A-Za-z0-9_].*/,"",c); print ns"."c}}' $(find tests -name '*.cs' -not -path '*/bin/*' -not -path '*/obj/*') | sort -u)
set +e
rc=0; total=0; failed=0; skipped=0
for c in $classes; do
  out=$(mktemp); settings=$(mktemp -d)
  # Output goes to a file, not a pipe: a stand-in left over by a failed test must not hold the run open.
  # Each runner gets a settings folder of its own: Mono saves a setting still at its default as an empty value.
  timeout 300 xvfb-run -a env XDG_DATA_HOME="$settings" LD_PRELOAD="$PWD/stubs/modemlines/libmodemlines.so" mono "$bin/xunit.console.exe" "$bin/Tests.dll" \
    -parallel none -noappdomain -class "$c" >"$out" 2>&1
  r=$?
  pkill -f "$PWD/stubs/" || true
  rm -rf "$settings"
  summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -n 1)
  if [ -z "$summary" ] && grep -qE 'Total: 0$' "$out"; then
    rm -f "$out"; continue  # a helper class: no tests
  elif [ -z "$summary" ]; then
    cat "$out"; echo "$c: the runner stopped without a summary (exit $r)"; rc=1; failed=$((failed + 1))
  else
    n=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
    [ "$n" = 0 ] && { rm -f "$out"; continue; }
    f=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+), Failed: ([0-9]+).*/\1 + \2/')
    k=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    grep -E -A1 '\[FAIL\]|^      [A-Za-z.]+Exception|Assert' "$out" | head -40
    echo "$c: $summary"
    total=$((total + n)); failed=$((failed + f)); skipped=$((skipped + k))
    # The summary decides: Mono may still fail while it tears Windows Forms down after the last test.
    [ "$((f))" = 0 ] || rc=1
    [ "$r" = 0 ] || echo "$c: the runner exited with $r after its summary"
  fi
  rm -f "$out"
done
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $rc
