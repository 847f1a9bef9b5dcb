#!/usr/bin/env bash
# Starts Tel-Re-Trans under Mono with the stand-ins of stubs/ ahead on PATH (cmd.exe,
# explorer.exe) and the download server's stand-in behind http_proxy; arguments are passed
# through (-a, -v, -av and a user as -name). TRT_SETUP_DATUM sets the date the download
# server gives its setup file (default 2026-03-20), TRT_UPDATE_PORT its port (18080).
set -u
hier=$(cd "$(dirname "$0")" && pwd)
exe="$hier/bin/Debug/net48/TelReTrans.exe"
[ -f "$exe" ] || dotnet build "$hier/TelReTrans.csproj" -v q || exit 1
port=${TRT_UPDATE_PORT:-18080}
python3 "$hier/stubs/update/server.py" "$port" "${TRT_SETUP_DATUM:-2026-03-20}" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
PATH="$hier/stubs:$PATH" MONO_IOMAP=all http_proxy="http://127.0.0.1:$port/" mono "$exe" "$@"
