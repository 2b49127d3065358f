#!/usr/bin/env bash
# Starts the stand-in server (with its detector) and the stand-in map server on loopback, points
# the client's ini file at the map stand-in, then runs the client; the stand-ins stop with it.
# Usage: bash stubs/run.sh [flashes file] [client parameter, e.g. /I:2]
# Without a display it runs under xvfb-run. Flashes file lines: "<distance dam> <direction>",
# "wait <seconds>" (stubs/README.md); default stubs/flashes.txt.
set -u
cd "$(dirname "$0")/.."
[ -f "src/CyviNo/bin/Debug/net48/Lightning Works Client.exe" ] || dotnet build CyviNo.slnx -nologo -v q || exit 1
flashes=${1:-stubs/flashes.txt}
folder="${XDG_DATA_HOME:-$HOME/.local/share}/Bratevel/Lightning Works Client${2:+-${2:3}}"
ini="$folder/Lightning Works Client.ini"
mkdir -p "$folder"
grep -qi '^GoogleServerURL=' "$ini" 2>/dev/null || printf '[Mapping]\r\nGoogleServerURL=http://127.0.0.1:8095\r\n' >> "$ini"
grep -qi '^StartupLanguageName=' "$ini" || printf '[Defaults]\r\nStartupLanguageName=English\r\n' >> "$ini"
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/stubs/asound-null.conf"
mono stubs/MapServerStub/bin/Debug/net48/MapServerStub.exe --port 8095 & map=$!
mono stubs/BTDServerStub/bin/Debug/net48/BTDServerStub.exe --flashes "$flashes" & server=$!
trap 'kill $map $server 2>/dev/null' EXIT
client=(mono "src/CyviNo/bin/Debug/net48/Lightning Works Client.exe" ${2:+"$2"})
if [ -n "${DISPLAY:-}" ]; then "${client[@]}"; else xvfb-run -a "${client[@]}"; fi
