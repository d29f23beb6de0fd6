/*
 * Shared helpers for the tests. Tool loads the registry and settings file and starts the pipe
 * server once. It also calls private members by reflection, manages the folder named by
 * RSIGNDRVCOMM_DIR where credentials are saved, and pumps window messages. DialogAnswerer polls
 * the open forms on a background thread and answers each modal one on its own UI thread.
 * TestOpenIdProvider serves OpenID metadata and an RSA JWKS over HTTP and signs RS256 tokens with
 * the matching key. Parallel runs are disabled because all tests share the singleton settings, the
 * store folder and the pipe server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenrobex.Crpki.Remote.Sign.Management.Tests
{
    /// <summary>
    /// テスト共通処理（tests/run.sh が stubs/setup.sh で用意した環境を使う）
    /// </summary>
    internal static class Tool
    {
        /// <summary>
        /// The lock and flag make Start run its body only once, even though every test's
        /// constructor calls it.
        /// </summary>
        private static readonly object initLock = new object();
        private static bool initialized;

        /// <summary>RSignDrvCommスタンドインの保存先</summary>
        public static string StoreDir => System.Environment.GetEnvironmentVariable("RSIGNDRVCOMM_DIR");

        /// <summary>
        /// 起動時と同じくレジストリと設定ファイルを読み込み、管理ツール用のパイプサーバーを起動する（一度だけ）
        /// </summary>
        public static void Start()
        {
            lock (initLock)
            {
                if (initialized)
                {
                    return;
                }
                // 画面の基盤（X11接続）をテストのスレッドで先に初期化しておく
                new Form().Dispose();
                // Closes any dialog raised while loading, so a failed read fails the assert
                // instead of hanging.
                using var answerer = new DialogAnswerer();
                Assert.True((bool)Invoke(typeof(Program), "ReadRegistry"));
                Assert.True((bool)Invoke(typeof(Program), "ReadSettingFile"));
                // StartPipeServer is not awaited, so Start returns without waiting for it.
                Task.Run(() => Invoke(typeof(Program), "StartPipeServer", Constants.NAMED_PIPE_NAME_APP));
                initialized = true;
            }
        }

        /// <summary>非公開メソッドを呼ぶ（targetが型なら静的メソッド）</summary>
        public static object Invoke(object target, string name, params object[] args)
        {
            // When a Type is passed, the method is looked up on that type and called as static
            // with a null target.
            var type = target as Type ?? target.GetType();
            var method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the inner exception so callers such as CodeOf see the real exception
                // type and not the reflection wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>クリックイベントハンドラを呼ぶ</summary>
        public static void Click(object form, string handler) => Invoke(form, handler, null, EventArgs.Empty);

        /// <summary>非公開フィールドを取得する</summary>
        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        /// <summary>RSignDrvCommスタンドインの保存内容を消す</summary>
        public static void ClearStore()
        {
            // Deletes only files. Subdirectories stay.
            foreach (var file in Directory.GetFiles(StoreDir))
            {
                File.Delete(file);
            }
        }

        /// <summary>RSignDrvCommスタンドインが保存した値（1行目：プロバイダー、以降：値）、なければnull</summary>
        public static string[] Stored(string name)
        {
            var path = Path.Combine(StoreDir, name);
            // The split makes at most two parts, so the value keeps any line breaks of its own.
            return File.Exists(path) ? File.ReadAllText(path).Split(new[] { '\n' }, 2) : null;
        }

        /// <summary>条件が満たされるまでメッセージを処理する</summary>
        public static void PumpUntil(Func<bool> condition, int seconds = 60)
        {
            var limit = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // Fails the test once the deadline passes. Until then, pending messages are
                // processed every 50 ms.
                Assert.True(DateTime.Now < limit, "timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// 表示されたモーダル画面に応答する。handlerが処理しなかった画面は「はい」で閉じる。
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly Func<Form, bool> handler;
        /// <summary>
        /// Ensures each form is answered once. It is used only on the watcher thread.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Thread watcher;
        /// <summary>
        /// Volatile because it is written by Dispose and read both on the watcher and in callbacks
        /// on UI threads.
        /// </summary>
        private volatile bool stopped;

        /// <summary>応答した画面のタイトル（メッセージボックスはキャプション）</summary>
        public List<string> Titles { get; } = new List<string>();

        public DialogAnswerer(Func<Form, bool> handler = null)
        {
            // With no handler, every dialog falls through to being closed with Yes.
            this.handler = handler ?? (form => false);
            // A background thread, so a watcher that is never stopped cannot keep the process
            // alive.
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        private void Watch()
        {
            while (!stopped)
            {
                Thread.Sleep(100);
                Form[] forms;
                try
                {
                    // OpenForms can change while it is copied. The InvalidOperationException is
                    // ignored and the copy is tried again on the next poll.
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                // Only modal forms with a window handle qualify, because BeginInvoke needs the
                // handle. answered.Add returns false for forms already seen.
                foreach (var form in forms.Where(f => f.Modal && f.IsHandleCreated && answered.Add(f)))
                {
                    // Runs on the thread that owns the form, where setting DialogResult closes a
                    // modal form.
                    form.BeginInvoke(new Action(() =>
                    {
                        // Callbacks still queued when Dispose is called do nothing.
                        if (stopped)
                        {
                            return;
                        }
                        // Titles is written on UI threads and read by the test thread.
                        lock (Titles)
                        {
                            Titles.Add(form.Text);
                        }
                        if (!handler(form))
                        {
                            form.DialogResult = DialogResult.Yes;
                        }
                    }));
                }
            }
        }

        public void Dispose()
        {
            stopped = true;
            // Waits for the current poll to end, at most about 100 ms.
            watcher.Join();
        }
    }

    /// <summary>
    /// IDトークン検証用のOpenIDプロバイダー（メタデータとJWKSを返し、任意のクレームのIDトークンに署名する）
    /// </summary>
    internal sealed class TestOpenIdProvider : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly RSA rsa = RSA.Create();

        /// <summary>OpenIDメタデータのURL</summary>
        public string MetaDataUrl { get; }

        public TestOpenIdProvider()
        {
            // Binds to port 0 to get a free port from the system, then releases it for
            // HttpListener to use.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var baseUrl = $"http://localhost:{((IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            MetaDataUrl = baseUrl + "meta";

            // Exports only the public key for the JWKS, and its kid k1 matches the token header.
            var key = rsa.ExportParameters(false);
            var meta = JsonConvert.SerializeObject(new { jwks_uri = baseUrl + "jwks" });
            var jwks = JsonConvert.SerializeObject(new { keys = new[] { new { kid = "k1", kty = "RSA", n = Base64Url(key.Modulus), e = Base64Url(key.Exponent) } } });
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = listener.GetContext();
                        // /meta returns the metadata, and any other path returns the key set.
                        var body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/meta" ? meta : jwks);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        // GetContext throws once Dispose closes the listener, which ends the loop.
                        return;
                    }
                }
            });
        }

        /// <summary>クレームに署名したIDトークン（RS256）</summary>
        public string Sign(object claims)
        {
            // The signed part is the base64url header and claims joined by a dot.
            var signed = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "RS256", kid = "k1" })))
                + "." + Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(claims)));
            // An RSA PKCS#1 v1.5 signature over SHA-256, which is what RS256 means.
            return signed + "." + Base64Url(rsa.SignData(Encoding.ASCII.GetBytes(signed), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        /// <summary>
        /// Base64url without padding, as JWT parts require.
        /// </summary>
        private static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        public void Dispose() => listener.Close();
    }
}
