#!/usr/bin/env bash
# Builds everything and runs all tests (xunit console runner under Mono and Xvfb).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build JalnoTra.slnx -c Release -nologo -v q
PKGS="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')"
xvfb-run -a mono "$PKGS/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Release/net48/Tests.dll -parallel none
