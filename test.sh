#!/bin/bash
# TimeCard's test command: installs what is needed on a fresh Debian machine (as root), sets SYSDBA's
# password to masterkey and starts the Firebird server where it isn't running, builds, and runs the tests.
set -eu
cd "$(dirname "$0")"

export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-devel xvfb xauth xdotool firebird3.0-server firebird3.0-utils gcc fonts-ipafont-gothic

if ! pgrep -x firebird > /dev/null; then
    # The install sets a random password; the program connects as sysdba/masterkey.
    echo "create or alter user SYSDBA password 'masterkey'; commit;" | isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
    setsid /usr/sbin/firebird > /dev/null 2>&1 < /dev/null &
    for i in $(seq 30); do (echo > /dev/tcp/127.0.0.1/3050) 2> /dev/null && break; sleep 1; done
fi

dotnet build tests/TimeCard.Tests

runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd tests/TimeCard.Tests/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono "$runner" TimeCard.Tests.dll -parallel none -noshadow
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" TimeCard.Tests.dll -parallel none -noshadow
fi
