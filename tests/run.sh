#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (in a virtual display for the form tests).
# Prints "N passed, N failed" and fails when the build or a test fails.
set -eu
cd "$(dirname "$0")/.."
dotnet build CyviNo.slnx -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
# The forms keep their data in a folder of this run's own; no sound card: sounds go to the null device
export XDG_DATA_HOME=$(mktemp -d)
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/stubs/asound-null.conf"
set +e
xvfb-run -a mono "$runner" tests/CyviNo.Tests/bin/Debug/net48/CyviNo.Tests.dll -noshadow -noappdomain > "$log" 2>&1 &
runner_pid=$!
# Under Mono the runner may not exit after its summary while the forms' threads run: it is
# stopped a few seconds after the summary.
tail -f --pid=$runner_pid "$log" & tail_pid=$!
until grep -qE "Total: [0-9]+" "$log" || ! kill -0 $runner_pid 2>/dev/null; do sleep 1; done
for i in 1 2 3 4 5; do kill -0 $runner_pid 2>/dev/null && sleep 1; done
pkill -P $runner_pid 2>/dev/null; kill $runner_pid 2>/dev/null
wait $runner_pid; kill $tail_pid 2>/dev/null
set -e
summary=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
rm -rf "$log" "$XDG_DATA_HOME"
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ -n "$summary" ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
