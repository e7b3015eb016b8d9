#!/usr/bin/env bash
# Starts the program from its output folder, with the stand-ins it needs: the portal and update
# server stand-in (stubs/server on 127.0.0.1:8765) and the browser stand-in on PATH.
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/WinForm" -nologo -v q || exit 1
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$root/stubs/server" >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
export PATH="$root/stubs/bin:$PATH"
cd "$root/WinForm/bin/Debug/net48" && mono WinForm.exe
