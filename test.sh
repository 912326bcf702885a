#!/bin/bash
# Builds everything and runs all tests under Mono. It starts the central server stand-in for
# them when it isn't running, and a virtual display (Xvfb) when there is none.
set -e
cd "$(dirname "$0")"
dotnet build tests/FootScanner.Tests.csproj
export MONO_IOMAP=all
port=$(sed -n 's/.*key="Port" value="\([0-9]*\)".*/\1/p' bin/CentralServer.exe.config)
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  (cd bin && exec mono CentralServer.exe) &
  server=$!
  trap 'kill $server' EXIT
  sleep 2
fi
cd tests/bin
if [ -z "$DISPLAY" ]; then
  xvfb-run -a mono xunit.console.exe FootScanner.Tests.dll -noappdomain
else
  mono xunit.console.exe FootScanner.Tests.dll -noappdomain
fi
