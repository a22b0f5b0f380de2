#!/bin/bash
# The start command: builds, starts the stand-in DW server (stubs/DWServer) on a free loopback port,
# runs the host's part (host/) against it with this script's standard input, one command a line,
# and stops the server by its process id afterwards.  Example:  ./start.sh < commands.txt
set -e
cd "$(dirname "$0")"
dotnet build host/Host.csproj -nologo -v q >&2
dotnet build stubs/DWServer/DWServer.csproj -nologo -v q >&2
# a free port: one that nothing answers on
while port=$((20000 + RANDOM % 40000)); (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do :; done
dotnet stubs/DWServer/bin/Debug/net10.0/DWServer.dll "$port" >&2 &
server=$!
trap 'kill "$server" 2>/dev/null; wait "$server" 2>/dev/null || true' EXIT
url="http://127.0.0.1:$port/FPM/DWebService.asmx"
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do
	kill -0 "$server"
	sleep 0.2
done
# the dialogs need a display; without one they get a virtual one
if [ -z "$DISPLAY" ] && command -v xvfb-run >/dev/null; then
	xvfb-run -a mono host/bin/Debug/net48/Host.exe "$url"
else
	mono host/bin/Debug/net48/Host.exe "$url"
fi
