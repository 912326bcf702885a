#!/bin/bash
# Starts FootScanner as a user would: builds it when it isn't built, creates the local database
# when there is none, starts the central server stand-in, and runs the program from its folder.
set -e
cd "$(dirname "$0")"
[ -f bin/FootScanner.exe ] || dotnet build src/FootScanner.csproj
cd bin
[ -f footscan.sdf ] || sqlite3 footscan.sdf < footscan.sql
export MONO_IOMAP=all
mono CentralServer.exe &
server=$!
trap 'kill $server 2>/dev/null' EXIT
mono FootScanner.exe
