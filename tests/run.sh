#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono inside a virtual X display.
# -noappdomain: Mono can hang unloading a test AppDomain while a timer is pending.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build MapleXp.sln -c Release -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/MapleXp.Tests/bin/Release/net48/MapleXp.Tests.dll -noshadow -noappdomain -parallel none -xml tests/results.xml
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed'))} failed, {int(a.get('skipped'))} skipped")
PY
