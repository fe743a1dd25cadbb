#!/usr/bin/env bash
# Builds everything and runs the tests under Mono with the stand-ins they need (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Pep3IepSystem.slnx -nologo -v q
run=.run/test
rm -rf "$run" && mkdir -p "$run"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll --port 14331 --data "$run/Pep3IepTest.db" >"$run/sql.log" 2>&1 &
pids+=($!)
dotnet stubs/AiProviderStandIn/bin/Debug/net10.0/AiProviderStandIn.dll --port 18080 >"$run/ai.log" 2>&1 &
pids+=($!)
for _ in $(seq 1 60); do grep -q listening "$run/sql.log" && grep -q listening "$run/ai.log" && break; sleep 0.5; done
xvfb-run -a -s "-screen 0 1280x900x24" dotnet test tests/Pep3IepSystem.Tests.csproj --no-build -nologo "$@"
