#!/usr/bin/env bash
# Builds every project and runs the xunit tests under Mono and Xvfb.
# The last line is "N passed, N failed"; the exit code is non-zero when the build or a test fails.
set -uo pipefail
cd "$(dirname "$0")"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

dotnet build LorvoDex.sln -nologo -v q > build.log 2>&1
status=$?
grep -E "error|Warn|Elapsed" build.log | sort -u | tail -40
if [ $status -ne 0 ]; then echo "build failed"; echo "0 passed, 1 failed"; exit 1; fi

export MONO_IOMAP=all
export HOME="$(mktemp -d)"      # the tests' own HOME (%APPDATA% is $HOME/.config under Mono)
timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" bin/LorvoDex.Tests.dll -noshadow -parallel none > test.log 2>&1
status=$?
cat test.log | tail -60
line=$(grep -E "Total: [0-9]+" test.log | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
[ $status -eq 0 ] && [ $failed -eq 0 ]
