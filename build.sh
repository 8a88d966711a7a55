#!/bin/bash
# Builds everything: the stand-ins in stubs/, nirtdx.dll and its example, RtdView.exe, and the tests.
# "./build.sh test" then runs all tests (they need an X display: see README.md).
set -e
cd "$(dirname "$0")"
dotnet build Nirtdx/example -nologo -v q
dotnet build tests/RtdView.Tests -nologo -v q
if [ "$1" = "test" ]; then
    packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
    mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
        tests/RtdView.Tests/bin/Debug/net48/RtdView.Tests.dll -noshadow -parallel none
fi
