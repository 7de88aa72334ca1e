#!/usr/bin/env bash
# ./build.sh        builds the program, the stand-in library, the example and the tests
# ./build.sh test   builds, then runs every test under Xvfb with Mono
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/App.Tests/App.Tests.csproj -c Release -nologo -v q
if [ -d examples ]; then
    for project in examples/*/*.csproj; do dotnet build "$project" -c Release -nologo -v q; done
fi
if [ "${1:-}" = "test" ]; then
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    MONO_IOMAP=all xvfb-run -a mono "$runner" tests/App.Tests/bin/Release/net48/App.Tests.dll -noshadow -parallel none
fi
