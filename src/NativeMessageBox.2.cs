using System;
using System.Runtime.InteropServices;

namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>メッセージボックス</summary>
    class NativeMessageBox
    {
        /// <summary>確認ボタン</summary>
        private const uint MB_OK = 0x00000000;

        /// <summary>メッセージボックスを最前面に表示する</summary>
        private const uint MB_TOPMOST = 0x00040000;

        /// <summary>サービスから送られてきたメッセージであることを示す</summary>
        private const uint MB_SERVICE_NOTIFICATION = 0x00200000;

        /// <summary>情報アイコンを表示する</summary>
        private const uint MB_ICONINFORMATION = 0x00000040;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int MessageBox(IntPtr hWnd, string text, string caption, uint type);

        public static void Show(string text, string caption)
        {
            // MB_SERVICE_NOTIFICATION を指定するとWindowハンドルが無視されるため常に System.IntPtr.ZeroでOK。
            MessageBox(IntPtr.Zero, text, caption, MB_OK | MB_TOPMOST | MB_SERVICE_NOTIFICATION | MB_ICONINFORMATION);
        }
    }
}
