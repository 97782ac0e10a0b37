#!/usr/bin/env bash
# Starts LORRIRIX with its stand-ins: builds it, starts the provider stand-in (stubs/provider) and
# points http_proxy at it, uses the stand-in sound card (stubs/alsa) where the machine has none,
# then runs the program in the foreground, so this terminal is the far end of calls (see
# stubs/PortSIP/PortSIPCore.cs). With no display, it runs under Xvfb.
set -u
here=$(cd "$(dirname "$0")" && pwd)
port=${PROVIDER_PORT:-8765}
dotnet build "$here/../src/LORRIRIX" -nologo -v q || exit 1
python3 "$here/provider/provider.py" "$port" &
provider=$!
trap 'kill $provider 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:$port
# With no sound card, ALSA's default output is the stand-in in stubs/alsa, read after the system's
# own settings; a machine with a card keeps its own.
grep -q '^ *[0-9]' /proc/asound/cards 2>/dev/null ||
  export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$here/alsa/asound.conf
# The program works from its own folder, as when it is started from its shortcut.
cd "$here/../src/LORRIRIX/bin/Debug/net48" || exit 1
run=(mono LORRIRIX.exe)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1024x768x24" "${run[@]}")
"${run[@]}"
