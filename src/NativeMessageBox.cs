using System;
using System.Runtime.InteropServices;

namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>
    /// メッセージボックス
    /// </summary>
    internal class NativeMessageBox
    {
        /// <summary>Buttons</summary>
        private const uint MB_OK = 0x00000000;
        /// <summary>前面表示</summary>
        private const uint MB_TOPMOST = 0x00040000;
        /// <summary>サービスノーティフィケーション</summary>
        private const uint MB_SERVICE_NOTIFICATION = 0x00200000;
        /// <summary>Icon</summary>
        private const uint MB_ICONINFORMATION = 0x00000040;

        /// <summary>
        /// メッセージボックスロジック(user32.dll参照)
        /// </summary>
        /// <param name="hWnd">ハンドル</param>
        /// <param name="text">テキスト</param>
        /// <param name="caption">キャプション</param>
        /// <param name="type">タイプ</param>
        /// <returns>押されたボタンを表す値</returns>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int MessageBox(IntPtr hWnd, string text, string caption, uint type);

        /// <summary>
        /// メッセージボックス
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <param name="caption">キャプション</param>
        public static void Show(string text, string caption)
        {
            // MB_SERVICE_NOTIFICATION needs a null owner handle, so IntPtr.Zero must stay. This
            // lets the box show even after the wait form has closed and no window is open.
            MessageBox(IntPtr.Zero, text, caption, MB_OK | MB_TOPMOST | MB_SERVICE_NOTIFICATION | MB_ICONINFORMATION); // 前面表示するため、MB_TOPMOSTを指定
        }
    }
}
