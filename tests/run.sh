#!/usr/bin/env bash
# すべてビルドし、スタンドインを起動してすべてのテストを実行する: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
bash build.sh
source stubs/setup.sh
trap stub_stop EXIT
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
rc=0
xvfb-run -a mono "$runner" tests/bin/Debug/net48/CrpkiManagementTool.Tests.dll -noappdomain | tee "$STUB_OUT/tests.log" || rc=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$STUB_OUT/tests.log" |
    while read -r total errors failed skipped; do
        echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
    done
exit $rc
