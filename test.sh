#!/usr/bin/env bash
# Builds the library and runs its tests; installs Mono (Debian's mono-complete) when missing.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi

dotnet test tests/BRARETEC.B2B.Models.Tests.csproj "$@"
