#!/usr/bin/env bash
# Builds if needed and starts the program under Mono on the current display, with the SQL Server and AI
# provider stand-ins on loopback and the printer stand-in first on PATH (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
exe=004_Pep3IepSystem/bin/Debug/net48/Pep3IepSystem.exe
[ -f "$exe" ] || dotnet build Pep3IepSystem.slnx -nologo -v q
run=.run/app
mkdir -p "$run"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll --port 14330 --data "$run/Pep3Iep.db" >"$run/sql.log" 2>&1 &
pids+=($!)
dotnet stubs/AiProviderStandIn/bin/Debug/net10.0/AiProviderStandIn.dll --port 18080 >"$run/ai.log" 2>&1 &
pids+=($!)
for _ in $(seq 1 60); do grep -q listening "$run/sql.log" && grep -q listening "$run/ai.log" && break; sleep 0.5; done
export PATH="$PWD/stubs/printer:$PATH" MONO_IOMAP=all
mono "$exe" "$@"
