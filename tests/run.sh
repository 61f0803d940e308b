#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs every test under mono (in a virtual display).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/NALYSIS.Tests/NALYSIS.Tests.csproj -c Release -nologo -v q
gcc -shared -fPIC -O2 -o stubs/ptyioctl/libptyioctl.so stubs/ptyioctl/ptyioctl.c -ldl
results=$(mktemp)
# Mono sometimes aborts in libgdiplus's font finalizers once the run is over (a native double free at shutdown), after
# the runner has written its results; those results are what count. no-gdb-backtrace keeps such an abort from hanging.
MONO_DEBUG=no-gdb-backtrace LD_PRELOAD="$PWD/stubs/ptyioctl/libptyioctl.so" timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/NALYSIS.Tests/bin/Release/net48/NALYSIS.Tests.dll -parallel none -noshadow -xml "$results" || true
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors'))
print(f'{passed} passed, {failed} failed')
sys.exit(1 if failed or not passed else 0)
PY
