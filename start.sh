#!/bin/bash
# Starts TimeCard under Mono (run test.sh once first: it installs what is needed). Makes the stand-in
# ID-card database run/idcard/fdb/IDCARD.FDB and the empty camera folder where they are missing.
set -eu
cd "$(dirname "$0")"

app=src/TimeCard/bin/Debug/net48
idcard="$PWD/run/idcard"
[ -f "$app/TimeCard.exe" ] || dotnet build src/TimeCard
[ -f "$idcard/fdb/IDCARD.FDB" ] || stubs/make_idcard_db.sh "$idcard"
mkdir -p "$app/camera"
pgrep -x firebird > /dev/null || { setsid /usr/sbin/firebird > /dev/null 2>&1 < /dev/null & sleep 2; }
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 > /dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
fi

echo "DISPLAY=$DISPLAY"
echo "On the first start, enter $idcard as IDカード発行システムフォルダ in the settings screen."
echo "A card is an image file in $PWD/$app/camera (see README)."
export FONTCONFIG_FILE="$PWD/fonts.conf"
cd "$app"
MONO_IOMAP=all exec mono TimeCard.exe
