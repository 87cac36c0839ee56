#!/bin/sh
# Starts the program with the stand-ins of stubs/: the web stand-in serves the folder given
# (default: web/ here) as the hosts the program downloads from, Notepad.exe is on PATH.
set -e
cd "$(dirname "$0")"
web="$(realpath "${1:-web}")"
mkdir -p "$web"
dotnet build src -nologo -v q
port_file="$(mktemp)"
stubs/web_server.py "$web" > "$port_file" &
server=$!
trap 'kill $server' EXIT
while [ ! -s "$port_file" ]; do sleep 0.2; done
export http_proxy="http://127.0.0.1:$(head -n 1 "$port_file")" MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
mono src/bin/Debug/net48/Lottery_C_Sharp.exe
