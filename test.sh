#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb, from the tests' output folder (the program
# reads its data from there), with the browser stand-in on PATH and a window manager (openbox),
# without which X grants no minimize or maximize.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/tests/WinForm.Tests" -nologo -v q
export PATH="$root/stubs/bin:$PATH"
cd "$root/tests/WinForm.Tests/bin/Debug/net48"
set +e
timeout 1800 xvfb-run -a sh -c 'openbox & sleep 1; mono --debug WinForm.Tests.exe -noColor' | tee /tmp/winform-tests.log
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/winform-tests.log |
  while read -r total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; done
exit "$rc"
