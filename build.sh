#!/usr/bin/env bash
# ./build.sh        builds the tests and with them the program, the stand-in library and the example
# ./build.sh test   builds, then runs every test under Xvfb with Mono
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/App.Tests/App.Tests.csproj -c Release -nologo -v q
if [ "${1:-}" = "test" ]; then
    runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    MONO_IOMAP=all xvfb-run -a mono "$runner" tests/App.Tests/bin/Release/net48/App.Tests.dll -noshadow -parallel none
fi
