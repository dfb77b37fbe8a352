#!/usr/bin/env bash
# Builds the kiosk and runs its tests on Debian: installs Mono where missing, sets up MariaDB with
# both databases anew (db/setup.sh), then runs the xunit tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel
fi
db/setup.sh
dotnet test tests/Kiosk.Tests.csproj
