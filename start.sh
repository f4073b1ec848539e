#!/bin/bash
# Starts almeFen under Mono with its database: the SQL Server stand-in (stubs/SqlServer) on the port that
# src/App.config names, with the OVNAK12 schema when the database file is new, and any row scripts given.
# The program runs in the Croatian culture (LANG), as on the shop's computers.
# Usage: ./start.sh [rows.sql ...]     The database file is data/OVNAK12.db.
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build -v q -nologo "$root/src/almeFen.csproj"
dotnet build -v q -nologo "$root/stubs/SqlServer/SqlServer.csproj"
port=$(grep -o 'server=[^;]*' "$root/src/App.config" | cut -d, -f2)
mkdir -p "$root/data"
scripts=()
[ -f "$root/data/OVNAK12.db" ] || scripts+=("$root/src/OVNAK12.sql")
for f in "$@"; do scripts+=("$(realpath "$f")"); done
dotnet "$root/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" "$port" "$root/data/OVNAK12.db" "${scripts[@]}" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do
    kill -0 $server 2>/dev/null || exit 1
    sleep 0.2
done
# Mono's file dialogs start in the Desktop folder and refuse a typed path while it does not exist.
[ -d "$HOME/Desktop" ] || export XDG_DESKTOP_DIR="${XDG_DESKTOP_DIR:-$HOME}"
LANG=hr_HR.UTF-8 MONO_IOMAP=all WINDIR="$root/stubs/windows" mono "$root/src/bin/Debug/net48/almeFen.exe"
