// インストーラーのスタンドイン（開発・テスト用）。
// インストール時と同じように、管理ツールが読むレジストリ値（HKLM\SOFTWARE\CrpkiRemoteSignApp）と
// プロキシ設定ファイルを書き込む。暗号化する値は AES-256（ECB、PKCS7）で暗号化し Base64 にする。
// 使い方: mono Installer.exe GbizIDDomainName GbizClientID CustomURL RsspURL RsspClientID RsspClientSecret
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

/// <summary>
/// インストーラーのスタンドイン
/// </summary>
public static class Installer
{
    /// <summary>
    /// レジストリ値と設定ファイルを書き込む
    /// </summary>
    /// <param name="args">GbizIDDomainName GbizClientID CustomURL RsspURL RsspClientID RsspClientSecret</param>
    public static void Main(string[] args)
    {
        var installId = new byte[32];
        using (var random = RandomNumberGenerator.Create())
        {
            random.GetBytes(installId);
        }

        using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CrpkiRemoteSignApp"))
        {
            key.SetValue("InstallID", installId, RegistryValueKind.Binary);
            key.SetValue("GbizIDDomainName", args[0]);
            key.SetValue("GbizClientID", Encrypt(args[1], installId));
            key.SetValue("CustomURL", Encrypt(args[2], installId));
            key.SetValue("RsspURL", Encrypt(args[3], installId));
            key.SetValue("RsspClientID", Encrypt(args[4], installId));
            key.SetValue("RsspClientSecret", Encrypt(args[5], installId));
        }

        // プロキシ設定ファイル（初期値：Microsoft Edge等の設定に従う）
        var settingsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CrpkiRemoteSignApp");
        Directory.CreateDirectory(settingsDir);
        File.WriteAllText(Path.Combine(settingsDir, "CrpkiManagementTool-Settings.xml"),
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings>\n  <Proxy>0</Proxy>\n  <Address />\n  <Port />\n</Settings>\n");
    }

    /// <summary>
    /// AES-256（ECB、PKCS7）で暗号化してBase64にする
    /// </summary>
    /// <param name="plainText">平文</param>
    /// <param name="key">暗号キー（32バイト）</param>
    /// <returns>Base64文字列</returns>
    private static string Encrypt(string plainText, byte[] key)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            using (var encryptor = aes.CreateEncryptor())
            {
                var plain = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }
    }
}
