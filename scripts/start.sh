#!/bin/bash
# Starts WorkM: database up, build, then the program under Mono (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/install.sh
scripts/db.sh
dotnet build src/WorkM.csproj
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono src/bin/Debug/net48/WorkM.exe
fi
exec mono src/bin/Debug/net48/WorkM.exe
