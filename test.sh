#!/usr/bin/env bash
# Builds everything and runs the tests under Mono with the stand-ins they need (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Pep3IepSystem.slnx -nologo -v q
rm -rf .run/test
. stubs/standins.sh
start_standins .run/test Pep3IepTest 14331 18080
xvfb-run -a -s "-screen 0 1280x900x24" dotnet test tests/Pep3IepSystem.Tests.csproj --no-build -nologo "$@"
