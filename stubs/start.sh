#!/usr/bin/env bash
# Starts LORRIRIX with its stand-ins: builds it, starts the provider stand-in (stubs/provider) and
# points http_proxy at it, then runs the program in the foreground, so this terminal is the far
# end of calls (see stubs/PortSIP/PortSIPCore.cs). With no display, it runs under Xvfb.
set -u
here=$(cd "$(dirname "$0")" && pwd)
port=${PROVIDER_PORT:-8765}
dotnet build "$here/../src/LORRIRIX" -nologo -v q || exit 1
python3 "$here/provider/provider.py" "$port" &
provider=$!
trap 'kill $provider 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:$port
# The program works from its own folder, as when it is started from its shortcut.
cd "$here/../src/LORRIRIX/bin/Debug/net48" || exit 1
run=(mono LORRIRIX.exe)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1024x768x24" "${run[@]}")
"${run[@]}"
