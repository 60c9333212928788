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
# The classes that open sockets in a private network namespace (ControllerStandInProcess) run in
# a process of their own: threads the runtime starts from inside the namespace stay in it, and
# another test's sockets must not land there. The counts of both runs are added up.
namespaced="DeviceManagerWindowTests DeviceManagerSerialWindowTests EthernetControllerTests SerialControllerTests ShowPlayerControllerTests ShowPlayerSerialTests ShowOnStandInTests ShowDesignerPlayTests DesignerEthernetJobsTests"
exclude=""; include=""
for c in $namespaced; do exclude="$exclude -noclass LorvoDex.Tests.$c"; include="$include -class LorvoDex.Tests.$c"; done
: > test.log
: > totals.log
status=0
# -noreset: the X server resets when its last client leaves, and a runner that connects while a
# busy machine is still resetting it cannot open the display at all.
run() {
  timeout 1500 "${wrap[@]}" xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$runner" bin/LorvoDex.Tests.dll -noshadow -parallel none "$@" > run.log 2>&1 || status=1
  cat run.log >> test.log
  grep -E "Total: [0-9]+" run.log | tail -1 >> totals.log
}
# The other classes run in a private network namespace (loopback up, multicast routed to it):
# the code binds fixed loopback ports (the relay and every hole-punch attempt 127.0.0.1:11012),
# and another checkout's run on the same machine holding one made these tests fail.
wrap=(unshare -n sh -c 'ip link set lo up && ip route add 224.0.0.0/4 dev lo && exec "$@"' sh)
run $exclude
wrap=()
run $include
tail -60 test.log
total=0; failed=0; skipped=0
while read -r line; do
  total=$((total + $(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')))
  failed=$((failed + $(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/') + $(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')))
  skipped=$((skipped + $(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')))
done < totals.log
runs=2
if [ "$(wc -l < totals.log)" -ne "$runs" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
[ $status -eq 0 ] && [ $failed -eq 0 ]
