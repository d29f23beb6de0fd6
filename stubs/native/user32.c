/*
 * user32.dll の MessageBoxW のスタンドイン（libuser32.so、開発・テスト用）。
 * 画面の代わりにキャプションと本文を標準エラーへ書き出し、IDOK（1）を返す。
 */
#include "utf16.h"

int MessageBoxW(void *hWnd, const uint16_t *text, const uint16_t *caption, unsigned int type)
{
    (void)hWnd;
    (void)type;
    fputs("[MessageBox] ", stderr);
    write_utf8(stderr, caption);
    fputs(": ", stderr);
    write_utf8(stderr, text);
    fputc('\n', stderr);
    return 1;
}
