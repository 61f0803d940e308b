#!/bin/bash
# Starts the program under Mono from the run folder ./run, which holds the files its C:\... paths name
# (under Mono such a path is one file name in the working directory). Without a display it starts Xvfb :99 and the
# window manager jwm on it, so that the program's windows can be maximised and its message boxes come up on top.
# With --device [device.py args] it also serves the device stand-in on ./COM1 there, with the pty modem-line preload.
set -euo pipefail
device=0; [ "${1:-}" = --device ] && { device=1; shift; }
cd "$(dirname "$0")"; root=$PWD
dotnet build NALYSIS.csproj -c Release -nologo -v q
mkdir -p run; cd run
[ -f 'C:\NAlysisV2\NAlysis.db' ] || sqlite3 'C:\NAlysisV2\NAlysis.db' < "$root/src/NALYSIS/Database/NAlysis.sql"
# The licence registration dialog calls license-server.example:44000; point that name at this machine,
# where the licence-server stand-in refuses every request.
grep -q 'license-server.example' /etc/hosts 2>/dev/null || echo '127.0.0.1 license-server.example' >> /etc/hosts || true
python3 "$root/stubs/LicenceServer/licence_server.py" 44000 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 & export DISPLAY=:99; sleep 1
    jwm &
fi
if [ $device = 1 ]; then
    gcc -shared -fPIC -O2 -o libptyioctl.so "$root/stubs/ptyioctl/ptyioctl.c" -ldl
    python3 "$root/stubs/Device/device.py" ./COM1 "$@" &
    for _ in $(seq 50); do [ -e COM1 ] && break; sleep 0.1; done
    export LD_PRELOAD=$PWD/libptyioctl.so
fi
mono "$root/bin/Release/net48/NALYSIS.exe"
