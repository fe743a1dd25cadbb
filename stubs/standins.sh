# Sourced by test.sh and start.sh: starts the SQL Server and AI provider stand-ins on loopback and stops
# them when the calling script ends.  Usage: start_standins <data folder> <database name> <sql port> <ai port>
start_standins() {
  local run=$1
  mkdir -p "$run"
  dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll --port "$3" --data "$run/$2.db" >"$run/sql.log" 2>&1 &
  standin_pids=($!)
  dotnet stubs/AiProviderStandIn/bin/Debug/net10.0/AiProviderStandIn.dll --port "$4" >"$run/ai.log" 2>&1 &
  standin_pids+=($!)
  trap 'kill "${standin_pids[@]}" 2>/dev/null || true' EXIT
  for _ in $(seq 1 60); do grep -q listening "$run/sql.log" && grep -q listening "$run/ai.log" && return; sleep 0.5; done
}
