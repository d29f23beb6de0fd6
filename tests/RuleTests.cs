/*
 * Tests for the rules the application relies on: input validation, proxy modes, callback and ID
 * token checks, error codes and credential storage. Private members are reached through Tool's
 * reflection helpers, and modal dialogs raised along the way are closed by a DialogAnswerer. The
 * tests share the settings, registry values and stored files that Tool.Start loads once. Tests
 * that change shared settings restore them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Server;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Fenrobex.Crpki.Remote.Sign.Management.Wrapper;
using Xunit;

namespace Fenrobex.Crpki.Remote.Sign.Management.Tests
{
    /// <summary>
    /// ジョブが拠り所にする規則・分岐・エラー経路のテスト
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. Start only
        /// loads the environment the first time, while ClearStore empties the saved credential
        /// files every time.
        /// </summary>
        public RuleTests()
        {
            Tool.Start();
            Tool.ClearStore();
        }

        /// <summary>
        /// Assert.Throws requires exactly CrpkiManagementException, so any other exception, or
        /// none, fails the test instead of returning a code.
        /// </summary>
        private static ErrorCode CodeOf(Action action) => Assert.Throws<CrpkiManagementException>(action).Code;

        [Fact]
        public void DecryptAES256_RejectsEmptyDataAndWrongKeyLength()
        {
            // Each case uses empty data with a 32-byte key, or non-empty data with a 16-byte key,
            // so each one fails for a single reason.
            Assert.Throws<CrpkiManagementException>(() => Tool.Invoke(typeof(Program), "DecryptAES256", string.Empty, new byte[32]));
            Assert.Throws<CrpkiManagementException>(() => Tool.Invoke(typeof(Program), "DecryptAES256", "AAAAAAAAAAAAAAAAAAAAAA==", new byte[16]));
        }

        [Fact]
        public void SettingFileEnv_AcceptsOnlyProxyZeroToTwo()
        {
            var env = new SettingFileEnv();
            // The values just outside and just inside the accepted range show that only 0, 1 and 2
            // pass.
            Assert.Equal(new[] { false, true, true, false }, new[] { -1, 0, 2, 3 }.Select(env.isValidCheck));
        }

        [Fact]
        public void ProxyInfoForm_ChecksAddressAndPortOnlyWhenUsingProxy()
        {
            // Closes any message box that IsValidInputData shows, so the call can return.
            using var answerer = new DialogAnswerer();
            using var form = new ProxyInfoForm();
            // The form is shown so its controls exist before the private fields are read and
            // changed.
            form.Show();
            var combo = Tool.Field<ComboBox>(form, "Cmb_UseProxy");
            var address = Tool.Field<TextBox>(form, "Txb_Address");
            var port = Tool.Field<TextBox>(form, "Txb_Port");
            // Sets both text boxes and then calls the private validator directly.
            bool Valid(string addressText, string portText)
            {
                address.Text = addressText;
                port.Text = portText;
                return (bool)Tool.Invoke(form, "IsValidInputData");
            }

            // Index 2 requires both an address and a port: an empty address fails, and the port
            // must be an integer from 1 to 65535, so "0" and "65536" fail while "1" and "65535"
            // pass.
            combo.SelectedIndex = 2;
            Assert.False(Valid("", "8080"));
            Assert.Equal(new[] { false, false, false, false, true, true },
                new[] { "", "abc", "0", "65536", "1", "65535" }.Select(p => Valid("proxy.example.jp", p)));
            // Index 1 skips both checks, so empty fields are accepted.
            combo.SelectedIndex = 1;
            Assert.True(Valid("", ""));
        }

        [Fact]
        public void HttpClientUtil_AppliesEachProxyMode()
        {
            var settings = EnvManager.GetInstance().SettingFileEnv;
            HttpClientHandler HandlerFor(string proxy)
            {
                settings.Proxy = proxy;
                using var client = HttpClientUtil.CreateHttpClient();
                // Finds the handler the HttpClient was built with through the first non-public
                // instance field of type HttpMessageHandler on HttpMessageInvoker. The cast fails
                // if the handler is not an HttpClientHandler.
                return (HttpClientHandler)typeof(HttpMessageInvoker)
                    .GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .First(f => f.FieldType == typeof(HttpMessageHandler)).GetValue(client);
            }
            // Proxy, Address and Port are changed on the shared singleton, so the finally block
            // must run even when an assert fails.
            try
            {
                settings.Address = "proxy.example.jp";
                settings.Port = "8080";

                // Mode "0" keeps UseProxy on with the system default proxy (the same instance),
                // mode "2" builds a WebProxy from Address and Port, and mode "1" turns proxying
                // off.
                var system = HandlerFor("0");
                Assert.True(system.UseProxy);
                Assert.Same(WebRequest.DefaultWebProxy, system.Proxy);
                var given = HandlerFor("2");
                Assert.True(given.UseProxy);
                Assert.Equal(new Uri("http://proxy.example.jp:8080/"), ((WebProxy)given.Proxy).Address);
                Assert.False(HandlerFor("1").UseProxy);
            }
            finally
            {
                // Reads the settings file again so later tests see the stored values instead of
                // the ones set here.
                EnvManager.GetInstance().SettingFileEnv = SettingFileUtil.ReadFile();
            }
        }

        [Fact]
        public void AnalyzeAuthResponse_ChecksStateBeforeErrorAnswer()
        {
            var callback = Constants.URL_SCHEME + "callback";

            // A code is returned only when state equals the expected value.
            Assert.Equal("c1", GbizIdAccessService.AnalyzeAuthResponse(new Uri(callback + "?code=c1&state=app-1"), "app-1", "n", "v"));
            // The state is wrong here even though an error answer is present, and the result is
            // GbizAppError rather than GbizAuthorizeError. This shows that state is checked first.
            Assert.Equal(ErrorCode.GbizAppError,
                CodeOf(() => GbizIdAccessService.AnalyzeAuthResponse(new Uri(callback + "?error=access_denied&state=app-2"), "app-1", "n", "v")));
            // With a matching state, an error answer turns into GbizAuthorizeError.
            Assert.Equal(ErrorCode.GbizAuthorizeError,
                CodeOf(() => GbizIdAccessService.AnalyzeAuthResponse(new Uri(callback + "?error=access_denied&error_description=x&state=app-1"), "app-1", "n", "v")));
        }

        [Fact]
        public void ValidateJwt_RejectsEachFailedCheckWithItsCode()
        {
            // Serves metadata and keys on a free local port so that signature checks use its RSA
            // key.
            using var provider = new TestOpenIdProvider();
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // A zero iat or exp means the default: iat is now and exp is now + 600.
            string Token(string iss = "https://idp/oauth/", long iat = 0, long exp = 0, string nonce = "n1") =>
                provider.Sign(new { iss, aud = "client", nonce, sub = "s", iat = iat == 0 ? now : iat, exp = exp == 0 ? now + 600 : exp });
            bool Validate(string token, string audience = "client") =>
                JwtUtil.ValidateJwt(token, provider.MetaDataUrl, "https://idp/oauth/", audience, "n1");
            var valid = Token();
            // Changes only the first character of the signature part, A to B or anything else to
            // A. The token keeps its form but the signature no longer verifies.
            var signature = valid.Substring(valid.LastIndexOf('.') + 1);
            var tampered = valid.Substring(0, valid.LastIndexOf('.') + 1) + (signature[0] == 'A' ? 'B' : 'A') + signature.Substring(1);

            Assert.True(Validate(valid));
            // An iat 30 s in the future and an exp 30 s in the past still pass. Together with the
            // 120 s cases below, this puts the allowed clock skew between 30 s and 120 s.
            Assert.True(Validate(Token(iat: now + 30, exp: now - 30)));
            Assert.Equal(ErrorCode.GbizTokenInvalidIssuer, CodeOf(() => Validate(Token(iss: "https://other/oauth/"))));
            Assert.Equal(ErrorCode.GbizTokenInvalidAudience, CodeOf(() => Validate(valid, audience: "other")));
            Assert.Equal(ErrorCode.GbizTokenInvalidIdToken, CodeOf(() => Validate(tampered)));
            Assert.Equal(ErrorCode.GbizTokenInvalidExp, CodeOf(() => Validate(Token(iat: now - 1200, exp: now - 120))));
            Assert.Equal(ErrorCode.GbizTokenInvalidExp, CodeOf(() => Validate(Token(iat: now + 120))));
            // A missing nonce and a different nonce both fail with the same code.
            Assert.Equal(ErrorCode.GbizTokenInvalidNonce, CodeOf(() => Validate(Token(nonce: null))));
            Assert.Equal(ErrorCode.GbizTokenInvalidNonce, CodeOf(() => Validate(Token(nonce: "other"))));
            // A string that is not a JWT at all gives GbizAppError instead of a token-specific
            // code.
            Assert.Equal(ErrorCode.GbizAppError, CodeOf(() => Validate("not-a-jwt")));
        }

        [Fact]
        public void AccountTypeThree_NeedsMandateForThisClient()
        {
            // Account type "3" is accepted only when a mandate's ClientId equals this
            // application's client id, which in the prepared environment is stub-gbiz-client. Type
            // "2" ignores the mandates, and type "1" passes even with no mandate list.
            bool Available(string accountType, string mandateClientId) => (bool)Tool.Invoke(typeof(GbizIdAccessService), "IsServiceAvailableForAccountType",
                new UserInfo { AccountType = accountType, MandateInfo = new List<MandateInfo> { new MandateInfo { ClientId = mandateClientId } } });

            Assert.True(Available("3", "stub-gbiz-client"));
            Assert.False(Available("3", "other-client"));
            Assert.True(Available("2", "other-client"));
            Assert.True((bool)Tool.Invoke(typeof(GbizIdAccessService), "IsServiceAvailableForAccountType", new UserInfo { AccountType = "1" }));
        }

        [Fact]
        public void GetToken_ErrorAnswerIsGbizGetToken()
        {
            // The verifier is 43 characters, the shortest allowed, so the rejection comes from the
            // unknown code.
            Assert.Equal(ErrorCode.GbizGetToken, CodeOf(() => GbizIdAccessService.GetToken("unknown-code", "n", new string('v', 43))));
        }

        [Fact]
        public void RsspAccessService_ErrorStatusIsRsspError()
        {
            var registry = EnvManager.GetInstance().RegistryEnv;
            var secret = registry.RsspClientSecret;
            // Two separate faults are tried in turn: first a wrong secret, then a wrong path with
            // the secret put back. Both must give RsspError.
            try
            {
                registry.RsspClientSecret = "wrong";
                Assert.Equal(ErrorCode.RsspError, CodeOf(() => RsspAccessService.GetCertList("unknown-token")));
                registry.RsspURL += "/missing";
                registry.RsspClientSecret = secret;
                Assert.Equal(ErrorCode.RsspError, CodeOf(() => RsspAccessService.GetCertList("unknown-token")));
            }
            finally
            {
                // Reads the registry again to restore RsspURL and RsspClientSecret for later
                // tests.
                Tool.Invoke(typeof(Program), "ReadRegistry");
            }
        }

        [Fact]
        public void CertInfo_IsExpiredOutsideValidityWindow()
        {
            // Builds the "start～end" text with the yyyy/MM/dd HH:mm:ss format that IsExpired
            // parses.
            bool Expired(DateTime start, DateTime end) =>
                new CertInfo { ExpirationDateTime = $"{start:yyyy/MM/dd HH:mm:ss}～{end:yyyy/MM/dd HH:mm:ss}" }.IsExpired();

            Assert.False(Expired(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1)));
            Assert.True(Expired(DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1)));
            // A certificate that is not valid yet counts as expired, just as one that has already
            // ended.
            Assert.True(Expired(DateTime.Now.AddDays(1), DateTime.Now.AddDays(10)));
        }

        [Fact]
        public void GetGbizIDDialogMessage_HasATextForEachGbizCodeOnly()
        {
            // Covers every ErrorCode whose name starts with Gbiz, so a newly added Gbiz code fails
            // this test until it gets its own text.
            var gbizCodes = Enum.GetValues(typeof(ErrorCode)).Cast<ErrorCode>().Where(c => c.ToString().StartsWith("Gbiz")).ToList();
            var texts = gbizCodes.Select(c => new CrpkiManagementException("m", c).GetGbizIDDialogMessage()).ToList();

            Assert.DoesNotContain(null, texts);
            // The texts must be distinct, with as many texts as codes, so no two codes share a
            // message.
            Assert.Equal(gbizCodes.Count, texts.Distinct().Count());
            Assert.Null(new CrpkiManagementException("m", ErrorCode.RsspError).GetGbizIDDialogMessage());
            Assert.Null(new CrpkiManagementException("m").GetGbizIDDialogMessage());
        }

        [Fact]
        public void CodeVerifier_Has43To128AllowedCharacters()
        {
            // 300 samples give the random length and characters a good chance of reaching the
            // edges of the range.
            var verifiers = Enumerable.Range(0, 300).Select(_ => Oauth2Util.CreateCodeVerifier()).ToList();

            Assert.All(verifiers, v => Assert.InRange(v.Length, 43, 128));
            Assert.All(verifiers, v => Assert.All(v, c => Assert.Contains(c, Constants.CODE_VERIFIER_ALLOWED_CHARS)));
        }

        [Fact]
        public void Wrapper_OnlyMinusOneIsFailure()
        {
            // The store is cleared before the test, so the second delete finds nothing and the
            // certificate delete has nothing to remove. Both report failure.
            Assert.True(CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential("crpki_test", "value", 2));
            Assert.True(CrpkiRemoteSignCommonDllWrapper.TryDeleteCredential("crpki_test"));
            Assert.False(CrpkiRemoteSignCommonDllWrapper.TryDeleteCredential("crpki_test"));
            Assert.False(CrpkiRemoteSignCommonDllWrapper.TryDeleteCertificate());
        }

        [Fact]
        public void DriverSaveTokenInfo_FailsWhenAccessTokenIsNotSaved()
        {
            // 保存先にフォルダーがあるとアクセストークンのファイルを書けない
            var blocked = Directory.CreateDirectory(Path.Combine(Tool.StoreDir, "credential_" + Constants.TARGETNAME_ACCESS_TOKEN));
            // Tool.ClearStore removes only files, so the folder must be removed here, in finally.
            try
            {
                using var answerer = new DialogAnswerer();
                // Creates the context without running its constructor, so SaveTokenInfo runs
                // alone.
                var context = FormatterServices.GetUninitializedObject(typeof(DriverAppContext));

                // The failed save must return false. Any dialog it raises is closed by the
                // answerer.
                Assert.False((bool)Tool.Invoke(context, "SaveTokenInfo", "{}"));
            }
            finally
            {
                blocked.Delete();
            }
        }

        [Fact]
        public void CallbackRouting_RejectsUnknownHostAndStatePrefix()
        {
            using var answerer = new DialogAnswerer();

            // An unknown host and a state without the expected prefix are each rejected.
            Assert.False((bool)Tool.Invoke(typeof(Program), "HandleAuthCallback", Constants.URL_SCHEME + "other?state=app-1"));
            Assert.False((bool)Tool.Invoke(typeof(Program), "HandleAuthCallback", Constants.URL_SCHEME + "callback?code=c&state=other-1"));
            // Each rejection shows exactly one dialog.
            Assert.Equal(2, answerer.Titles.Count);
        }

        [Fact]
        public void CertListForm_WarnsAndStaysOpenWithoutSelection()
        {
            var stayedOpen = false;
            // Runs on the list form's thread while it is modal. Select and Detail with no row
            // chosen each raise a warning, which the answerer closes with its default answer.
            // Returning true stops the answerer from also closing the list form.
            using var answerer = new DialogAnswerer(form =>
            {
                if (form is CertListForm list)
                {
                    Tool.Click(list, "Btn_Select_Click");
                    Tool.Click(list, "Btn_Detail_Click");
                    stayedOpen = list.Visible && list.SelectedCertInfo == null;
                    Tool.Click(list, "Btn_Cancel_Click");
                    return true;
                }
                return false;
            });
            // A single row with an empty validity text, so nothing is chosen unless the user picks
            // it.
            using var form = new CertListForm(new List<CertInfo> { new CertInfo { SerialNumber = "0A", ExpirationDateTime = "" } });

            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            Assert.True(stayedOpen);
            // Three titles: the list form itself and the two warnings.
            Assert.Equal(3, answerer.Titles.Count);
        }
    }
}
