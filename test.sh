#!/usr/bin/env bash
# Builds everything and runs the tests, with the stand-ins they need (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Pep3IepSystem.slnx -nologo -v q
dotnet test tests/Pep3IepSystem.Tests.csproj --no-build -nologo "$@"
