/*
 * Exercises the management tool's jobs end to end: start-up reading of the registry and setting
 * file, proxy saving, certificate registration, listing and deletion, gBizID logout, the separate
 * driver process and callback forwarding. Each test drives real forms through Tool, which reaches
 * fields and click handlers by name, while a DialogAnswerer answers the dialogs they open. Results
 * are read back with Tool.Stored. It gives null for an absent entry and otherwise an array whose
 * second element holds the stored value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using Fenrobex.Crpki.Remote.Sign.Management.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Wrapper;
using Xunit;

namespace Fenrobex.Crpki.Remote.Sign.Management.Tests
{
    /// <summary>
    /// 管理ツールの各ジョブのテスト（スタンドインのサーバー・ブラウザ・DLLを使う）
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Tool.Start and Tool.ClearStore run before
        /// each one. Tests that need existing certificates or tokens therefore register them first.
        /// </summary>
        public JobTests()
        {
            Tool.Start();
            Tool.ClearStore();
        }

        [Fact]
        public void Start_DecryptsRegistryAndReadsSettingFile()
        {
            using var answerer = new DialogAnswerer();
            // Clearing both environments first means the asserts below can only pass if
            // ReadRegistry and ReadSettingFile loaded them again. Without this, the shared
            // EnvManager could still hold values from an earlier test.
            EnvManager.GetInstance().RegistryEnv = null;
            EnvManager.GetInstance().SettingFileEnv = null;

            // Both methods are reached by name through Tool.Invoke, and each returns true on
            // success.
            Assert.True((bool)Tool.Invoke(typeof(Program), "ReadRegistry"));
            Assert.True((bool)Tool.Invoke(typeof(Program), "ReadSettingFile"));

            var registry = EnvManager.GetInstance().RegistryEnv;
            Assert.Equal("stub-gbiz-client", registry.GbizClientID);
            Assert.Equal(Constants.URL_SCHEME, registry.CustomURL);
            // The expected URL is built from the decrypted domain, so this check also ties the
            // RSSP URL to the gBizID domain.
            Assert.Equal($"https://{registry.GbizIDDomainName}/rssp", registry.RsspURL);
            Assert.Equal("stub-rssp-client", registry.RsspClientID);
            Assert.Equal("stub-rssp-secret", registry.RsspClientSecret);
            Assert.Equal("0", EnvManager.GetInstance().SettingFileEnv.Proxy);
        }

        [Fact]
        public void ProxySetting_SavesUseProxyToFileAndMemory()
        {
            using var answerer = new DialogAnswerer();
            using var form = new ProxyInfoForm();
            form.Show();
            try
            {
                // The selected index must come back as the string "2" both in the file and in
                // EnvManager, as the asserts below check.
                Tool.Field<ComboBox>(form, "Cmb_UseProxy").SelectedIndex = 2;
                Tool.Field<TextBox>(form, "Txb_Address").Text = "proxy.example.jp";
                Tool.Field<TextBox>(form, "Txb_Port").Text = "8080";
                Tool.Click(form, "Btn_Apply_Click");

                var saved = SettingFileUtil.ReadFile();
                Assert.Equal(new[] { "2", "proxy.example.jp", "8080" }, new[] { saved.Proxy, saved.Address, saved.Port });
                var memory = EnvManager.GetInstance().SettingFileEnv;
                Assert.Equal(new[] { "2", "proxy.example.jp", "8080" }, new[] { memory.Proxy, memory.Address, memory.Port });
            }
            finally
            {
                // The file is reset to proxy 0 with an empty address and port, then reloaded into
                // EnvManager, so a failed assert does not leave these settings for later tests.
                SettingFileUtil.WriteFile("0", string.Empty, string.Empty);
                EnvManager.GetInstance().SettingFileEnv = SettingFileUtil.ReadFile();
            }
        }

        [Fact]
        public void CertificateRegistration_StoresTokensCertificateAndKeyId()
        {
            // The handler picks the first certificate in the list and accepts the provider choice.
            // Any other form gets false.
            using var answerer = new DialogAnswerer(form =>
            {
                if (form is CertListForm list)
                {
                    Tool.Field<ListBox>(list, "Lst_CertList").SelectedIndex = 0;
                    Tool.Click(list, "Btn_Select_Click");
                    return true;
                }
                if (form is ProviderSelectForm provider)
                {
                    Tool.Click(provider, "Btn_Ok_Click");
                    return true;
                }
                return false;
            });
            using var top = new TopForm();
            top.Show();

            Tool.Click(top, "Btn_GbizIDLogin_Click");
            // Registration completes asynchronously, so the test waits for the key id entry before
            // checking the other entries.
            Tool.PumpUntil(() => Tool.Stored("credential_crpki_keyid") != null);

            Assert.Equal(new[] { "0", "cred-0001-current" }, Tool.Stored("credential_crpki_keyid"));
            // Base64 DER certificates begin with MII, so these checks only confirm that Base64
            // certificate data was stored.
            Assert.StartsWith("MII", Tool.Stored("certificate")[1]);
            Assert.StartsWith("MII", Tool.Stored("cacertificate")[1]);
            Assert.Contains("\"access_token\"", Tool.Stored("credential_crpki_accesstoken")[1]);
            Assert.Contains("\"refresh_token\"", Tool.Stored("credential_crpki_refreshtoken")[1]);
        }

        [Fact]
        public void CertificateList_ReturnsSelectedCertificateAfterDetails()
        {
            var certs = new List<CertInfo>
            {
                new CertInfo { SerialNumber = "0A", SubjectDN = "CN=A", ExpirationDateTime = "2025/04/01 00:00:00～2030/03/31 23:59:59" },
                new CertInfo { SerialNumber = "0B", SubjectDN = "CN=B", ExpirationDateTime = "2025/04/01 00:00:00～2030/03/31 23:59:59" },
            };
            string shownSerial = null;
            using var answerer = new DialogAnswerer(form =>
            {
                if (form is CertListForm list)
                {
                    // The second entry is selected and its details are opened before confirming.
                    // This checks that viewing details does not change which certificate
                    // Btn_Select returns.
                    Tool.Field<ListBox>(list, "Lst_CertList").SelectedIndex = 1;
                    Tool.Click(list, "Btn_Detail_Click");
                    Tool.Click(list, "Btn_Select_Click");
                    return true;
                }
                if (form is CertInfoForm info)
                {
                    // The serial is captured here because the detail form is closed at once.
                    shownSerial = Tool.Field<TextBox>(info, "Txb_SerialNumber").Text;
                    info.Close();
                    return true;
                }
                return false;
            });
            using var form = new CertListForm(certs);

            // Assert.Same requires the very object from the list passed to the constructor, not an
            // equal copy.
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Same(certs[1], form.SelectedCertInfo);
            Assert.Equal("0B", shownSerial);
        }

        [Fact]
        public void CertificateDeletion_RemovesCertificateAndKeyId()
        {
            Assert.True(CrpkiRemoteSignCommonDllWrapper.TryRegisterCertificate("MIIcert", 0));
            Assert.True(CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_KEYID, "cred", 0));
            using var answerer = new DialogAnswerer();
            using var top = new TopForm();
            top.Show();

            Tool.Click(top, "Btn_CertDelete_Click");

            Assert.Null(Tool.Stored("certificate"));
            Assert.Null(Tool.Stored("credential_crpki_keyid"));
        }

        [Fact]
        public void Logout_PostsLogoutAndCallbackRemovesBothTokens()
        {
            Assert.True(CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_ACCESS_TOKEN, "{}", 2));
            Assert.True(CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_REFRESH_TOKEN, "{}", 2));
            using var answerer = new DialogAnswerer();
            using var top = new TopForm();
            top.Show();

            Tool.Click(top, "Btn_GbizIDLogout_Click");
            // The tokens are removed only by the callback after the logout post, so the test waits
            // for both entries to disappear. That wait is the whole check.
            Tool.PumpUntil(() => Tool.Stored("credential_crpki_accesstoken") == null && Tool.Stored("credential_crpki_refreshtoken") == null);
        }

        [Fact]
        public void DriverMode_SignsInStoresBothTokensAndExitsZero()
        {
            // Runs the tool at the path in CRPKI_TOOL as a separate mono process with the driver
            // argument.
            var start = new ProcessStartInfo("mono", $"\"{System.Environment.GetEnvironmentVariable("CRPKI_TOOL")}\" driver") { UseShellExecute = false };
            using var process = Process.Start(start);
            // A run longer than 90 seconds is killed, so the test then fails rather than hangs.
            if (!process.WaitForExit(90000))
            {
                process.Kill();
            }

            Assert.Equal(0, process.ExitCode);
            Assert.Contains("\"id_token\"", Tool.Stored("credential_crpki_accesstoken")[1]);
            Assert.Contains("\"id_token\"", Tool.Stored("credential_crpki_refreshtoken")[1]);
        }

        [Fact]
        public void CallbackForwarding_SendsUrlToWaitingDriverFirst()
        {
            var url = Constants.URL_SCHEME + "callback?code=c&state=driver-1";
            // The test acts as the waiting driver: it serves the driver pipe and reads one line
            // from it.
            using var pipe = new NamedPipeServerStream(Constants.NAMED_PIPE_NAME_DRIVER, PipeDirection.In);
            var received = Task.Run(() =>
            {
                pipe.WaitForConnection();
                return new StreamReader(pipe).ReadLine();
            });

            // 管理ツールが始めたログインの応答は、ドライバが待っていても管理ツールへ送る
            Tool.Invoke(typeof(Program), "Main", new object[] { new[] { Constants.URL_SCHEME + "callback?code=c&state=app-1" } });
            // For the app-1 state the one-second wait must time out with nothing received.
            Assert.False(received.Wait(1000));
            Tool.Invoke(typeof(Program), "Main", new object[] { new[] { url } });

            // For a driver- state, the URL must arrive unchanged on the pipe within 10 seconds.
            Assert.True(received.Wait(10000));
            Assert.Equal(url, received.Result);
        }
    }
}
