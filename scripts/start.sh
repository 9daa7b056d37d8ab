#!/usr/bin/env bash
# Builds the program, sets its database up and starts it under Mono (under Xvfb when there is no
# display). Log in as admin / admin.
set -euo pipefail
cd "$(dirname "$0")/.."
export LANG=pt_BR.UTF-8 MONO_IOMAP=all
bash scripts/database.sh
dotnet build 004_ApSelbeMexCat17/src/ApSelbeMexCat17/ApSelbeMexCat17.csproj
cd 004_ApSelbeMexCat17/src/ApSelbeMexCat17/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  exec mono ApSelbeMexCat17.exe
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono ApSelbeMexCat17.exe
fi
