#!/usr/bin/env bash
# Builds every part and runs the xunit tests under Mono inside Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build BankRec.sln -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mkdir -p TestResults
status=0
MONO_IOMAP=all timeout 1500 xvfb-run -a mono "$runner" tests/BankRec.Tests/bin/Debug/BankRec.Tests.dll -noappdomain -parallel none -xml TestResults/results.xml "$@" || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('TestResults/results.xml').getroot().find('assembly')
print(f"Tests: {a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
