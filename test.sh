#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Xvfb (no display is needed).
set -e
cd "$(dirname "$0")"
dotnet build tests/TALRENIA.Tests.csproj -nologo -v q
cd tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1000x24" mono xunit.console.exe TALRENIA.Tests.dll -noshadow -noappdomain
