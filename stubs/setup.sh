# スタンドインの準備（source して使う。bash build.sh の後）:
# サーバー証明書を作ってMonoに信頼させ、gBizID・RSSPのスタンドインサーバーを起動し、
# インストーラーのスタンドインでレジストリ値と設定ファイルを書き込み、管理ツール用の環境変数を設定する。
# STUB_ACCOUNT（既定 two-certs）でサインインさせるアカウント、STUB_RSSP_SECRET でレジストリに書くRSSPのシークレットを変えられる。
# stub_stop でサーバーを止める。
STUBS_DIR=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export STUB_OUT="$STUBS_DIR/out"
export XDG_CONFIG_HOME="$STUB_OUT/config"
export MONO_REGISTRY_PATH="$STUB_OUT/registry"
export RSIGNDRVCOMM_DIR="$STUB_OUT/rsigndrvcomm"
export STUB_CERT="$STUB_OUT/server.crt"
export CRPKI_TOOL="$STUBS_DIR/../src/bin/Debug/net48/CrpkiManagementTool.exe"
export LD_LIBRARY_PATH="$STUB_OUT${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export PATH="$STUBS_DIR:$PATH"
mkdir -p "$XDG_CONFIG_HOME" "$RSIGNDRVCOMM_DIR"

if [ ! -f "$STUB_CERT" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj /CN=localhost \
        -addext subjectAltName=DNS:localhost -keyout "$STUB_OUT/server.key" -out "$STUB_CERT" 2>/dev/null
    cert-sync --quiet --user "$STUB_CERT"
fi

dotnet "$STUBS_DIR/Server/bin/Debug/net10.0/StubServer.dll" --data "$STUBS_DIR/data.json" \
    --account "${STUB_ACCOUNT:-two-certs}" --urls https://127.0.0.1:0 \
    --Kestrel:Certificates:Default:Path="$STUB_CERT" --Kestrel:Certificates:Default:KeyPath="$STUB_OUT/server.key" \
    > "$STUB_OUT/server.log" 2>&1 &
STUB_SERVER_PID=$!
stub_stop() { kill "$STUB_SERVER_PID" 2>/dev/null || true; }
for _ in $(seq 100); do
    STUB_PORT=$(sed -n 's|.*Now listening on: https://127.0.0.1:\([0-9]*\).*|\1|p' "$STUB_OUT/server.log")
    [ -n "$STUB_PORT" ] && break
    sleep 0.2
done
if [ -z "$STUB_PORT" ]; then
    cat "$STUB_OUT/server.log" >&2
    return 1
fi
export STUB_PORT

mono "$STUB_OUT/Installer.exe" "localhost:$STUB_PORT" stub-gbiz-client "example.remotesign-stg.app://" \
    "https://localhost:$STUB_PORT/rssp" stub-rssp-client "${STUB_RSSP_SECRET:-stub-rssp-secret}"
