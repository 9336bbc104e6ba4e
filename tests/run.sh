#!/usr/bin/env bash
# Builds the whole solution and runs every test: the net48 tests with xunit.runner.console under
# mono inside xvfb-run, the net10.0 tests with dotnet test.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build BI.slnx
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
xvfb-run -a mono "$runner" tests/Framework.Tests/bin/Debug/net48/Framework.Tests.dll
dotnet test tests/Core.Tests --no-build
