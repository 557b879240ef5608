#!/usr/bin/env bash
# Builds the library and runs its tests; installs Mono (Debian's mono-complete) when missing
# and starts the Oracle stand-in (stubs/oracle) with the tests' SQL.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi

ORACLE_STANDIN_CONNECTION="$(bash stubs/oracle/start.sh tests/sql/*.sql | tail -n 1)"
export ORACLE_STANDIN_CONNECTION

dotnet test tests/BRARETEC.B2B.Models.Tests.csproj "$@"
