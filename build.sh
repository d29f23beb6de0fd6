#!/usr/bin/env bash
# 管理ツール・テスト・スタンドイン（stubs/）をすべてビルドする: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/CrpkiManagementTool.csproj -nologo -v q
dotnet build tests/CrpkiManagementTool.Tests.csproj -nologo -v q
dotnet build stubs/Server/StubServer.csproj -nologo -v q
mkdir -p stubs/out
gcc -shared -fPIC -Wall -O2 -o stubs/out/libRSignDrvComm.so stubs/native/RSignDrvComm.c
gcc -shared -fPIC -Wall -O2 -o stubs/out/libuser32.so stubs/native/user32.c
mcs -nologo -out:stubs/out/Installer.exe stubs/installer/Installer.cs
