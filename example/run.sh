#!/usr/bin/env bash
# Runs the example: starts the Oracle stand-in, builds the example and runs it under Mono with the criterion given.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi

bash stubs/oracle/start.sh >/dev/null 2>&1 || { echo "the Oracle stand-in did not start: run bash stubs/oracle/start.sh" >&2; exit 1; }
dotnet build example/Ejemplo.csproj -nologo -v q >/dev/null
mono example/bin/Debug/net48/Ejemplo.exe "$@"
