#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (and Xvfb), on a fresh test database.
set -euo pipefail
cd "$(dirname "$0")/.."
export LANG=pt_BR.UTF-8 MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en
bash scripts/database.sh
bash scripts/database.sh --fresh /var/lib/firebird/3.0/data/cat17_test.fdb
dotnet build Cat17.sln
log=$(mktemp)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Tests.csproj --no-build "$@" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Failed: *\([0-9]*\), *Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$log" | tail -1
rm -f "$log"
exit "$rc"
