#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono in a virtual display.
# The runner's results land in tests/bin/results.xml.
set -eu
cd "$(dirname "$0")"
dotnet build Tests.csproj -nologo -v quiet
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48"
# The runner starts from the tests' folder, so the program's files (Config/) lie under its start path.
cp "$runner"/*.dll "$runner"/xunit.console.exe* bin/Debug/net48/
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x800x24" mono bin/Debug/net48/xunit.console.exe bin/Debug/net48/Tests.exe -noshadow -xml bin/results.xml
