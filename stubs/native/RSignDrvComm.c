/*
 * RSignDrvComm.dll のスタンドイン（libRSignDrvComm.so、開発・テスト用）。
 * Windowsの証明書ストアと資格情報の代わりに、環境変数 RSIGNDRVCOMM_DIR のフォルダー
 * （未設定ならカレントの rsigndrvcomm）へファイルとして保存する：
 *   certificate（証明書）、cacertificate（CA証明書）、credential_<ターゲット名>（資格情報）。
 * 各ファイルの1行目はプロバイダー、2行目以降が値。成功は1、失敗は-1を返す。
 */
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include "utf16.h"

/* 保存先のパスを作る（フォルダーがなければ作る） */
static const char *store_path(const char *name, const uint16_t *suffix)
{
    static char path[4096];
    const char *dir = getenv("RSIGNDRVCOMM_DIR");
    if (dir == NULL || *dir == '\0') {
        dir = "rsigndrvcomm";
    }
    mkdir(dir, 0700);
    int n = snprintf(path, sizeof path, "%s/%s", dir, name);
    for (; suffix && *suffix && n < (int)sizeof path - 1; suffix++) {
        path[n++] = (*suffix < 0x80 && *suffix != '/') ? (char)*suffix : '_';
    }
    path[n] = '\0';
    return path;
}

/* プロバイダーと値をファイルに保存する */
static int store(const char *path, const uint16_t *value, int prov)
{
    FILE *f = fopen(path, "w");
    if (f == NULL) {
        return -1;
    }
    fprintf(f, "%d\n", prov);
    write_utf8(f, value);
    return fclose(f) == 0 ? 1 : -1;
}

/* ファイルを削除する（ないときは失敗） */
static int erase(const char *path)
{
    return remove(path) == 0 ? 1 : -1;
}

int RegCertificate(const uint16_t *certificate, int prov)
{
    return store(store_path("certificate", NULL), certificate, prov);
}

int DelCertificate(void)
{
    return erase(store_path("certificate", NULL));
}

int RegCredential(const uint16_t *targetName, const uint16_t *data, int prov)
{
    return store(store_path("credential_", targetName), data, prov);
}

int DelCredential(const uint16_t *targetName)
{
    return erase(store_path("credential_", targetName));
}

int RegCACertificate(const uint16_t *certificate)
{
    return store(store_path("cacertificate", NULL), certificate, 0);
}
