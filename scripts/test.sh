#!/bin/bash
# The README's test command: installs what is missing, starts the database, builds, runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/install.sh
scripts/db.sh
dotnet build WorkM.sln
MONO_IOMAP=all xvfb-run -a dotnet test tests/WorkM.Tests/WorkM.Tests.csproj --no-build
