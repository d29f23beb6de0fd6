#!/usr/bin/env bash
# スタンドインとともに管理ツールを起動する（bash build.sh の後）:
#   bash stubs/start.sh          管理画面
#   bash stubs/start.sh driver   ドライバの補助ツール（サインインしてトークンを保存し、終了コードを返す）
# DISPLAY がなければ xvfb-run の中で起動する。
set -euo pipefail
source "$(dirname "$0")/setup.sh"
trap stub_stop EXIT
rc=0
if [ -n "${DISPLAY:-}" ]; then
    mono "$CRPKI_TOOL" "$@" || rc=$?
else
    xvfb-run -a mono "$CRPKI_TOOL" "$@" || rc=$?
fi
echo "exit code: $rc"
exit $rc
