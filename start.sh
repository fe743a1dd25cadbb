#!/usr/bin/env bash
# Builds if needed and starts the program under Mono on the current display, with the SQL Server and AI
# provider stand-ins on loopback (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
exe=004_Pep3IepSystem/bin/Debug/net48/Pep3IepSystem.exe
[ -f "$exe" ] || dotnet build Pep3IepSystem.slnx -nologo -v q
. stubs/standins.sh
start_standins .run/app Pep3Iep 14330 18080
export MONO_IOMAP=all
mono "$exe" "$@"
