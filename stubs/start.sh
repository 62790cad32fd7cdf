#!/bin/bash
# Starts the program with the stand-ins: builds it, records the stand-in telephony driver as
# installed, starts a virtual display (Xvfb on :99, unless DISPLAY is set) with trayer as its tray,
# and runs the program with one line and one light that plays sound, unless TAPI_STUB_LINES and
# BUSYLIGHT_STUB_DEVICES say otherwise. The stand-ins' commands are typed into this terminal.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -v quiet -nologo || exit 1
bash stubs/install-tapi.sh
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  Xvfb $DISPLAY -screen 0 1024x768x24 >/dev/null 2>&1 &
  sleep 1
fi
trayer --edge top --align left --widthtype pixel --width 100 --heighttype pixel --height 24 >/dev/null 2>&1 &
TAPI_STUB_LINES="${TAPI_STUB_LINES-101 : Reception}" BUSYLIGHT_STUB_DEVICES="${BUSYLIGHT_STUB_DEVICES-sound}" mono src/bin/Debug/net48/Zentadex.exe
