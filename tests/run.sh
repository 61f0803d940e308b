#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs every test under mono (in a virtual display).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/NALYSIS.Tests/NALYSIS.Tests.csproj -c Release -nologo -v q
gcc -shared -fPIC -O2 -o stubs/ptyioctl/libptyioctl.so stubs/ptyioctl/ptyioctl.c -ldl
LD_PRELOAD="$PWD/stubs/ptyioctl/libptyioctl.so" xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/NALYSIS.Tests/bin/Release/net48/NALYSIS.Tests.dll -parallel none -noshadow
