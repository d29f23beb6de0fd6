/*
 * Validates an OpenID Connect id_token by hand. The token is split into its three Base64URL
 * segments, and the header and payload are parsed. iss and aud are then compared, the provider
 * metadata is fetched to find jwks_uri, and the key whose kid matches the header becomes an RSA
 * public key. That key verifies the RS256 signature over the first two segments, and the lifetime
 * and nonce are checked last. Each failed claim throws CrpkiManagementException with its own
 * ErrorCode, and anything else (network, parsing, missing key) becomes GbizAppError.
 */
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace Fenrobex.Crpki.Remote.Sign.Management.Util
{
    public class JwtUtil
    {
        // ログ
        private static readonly ILog logger = LogManager.GetLogger(typeof(JwtUtil));

        // 時差を考慮して指定した時間の合計 60 秒を許容します（iat、exp用）
        private const long CLOCK_SKEW_SECONDS = 60;

        /// <summary>
        /// OpenIdMetaData取得
        /// </summary>
        /// <param name="openIdMetaDataUrl">OpenIdMetaDataのURL</param>
        /// <returns>OpenIdMetaData JSONデシリアライズオブジェクト</returns>
        public static OpenIdMetaData GetOpenIdMetaData(string openIdMetaDataUrl)
        {
            // OpenIdMetaData取得
            using (HttpClient httpClient = HttpClientUtil.CreateHttpClient())
            {
                // Each validation makes two HTTP round trips, one for this metadata and one for
                // the JWKS, and neither is cached.
                string rest = httpClient.GetStringAsync(openIdMetaDataUrl).Result;

                // JSONデシリアライズ
                JsonSerializer jsonSerializer = new JsonSerializer();
                using (var stringReader = new StringReader(rest))
                {
                    using (var jsonTextReader = new JsonTextReader(stringReader))
                    {
                        return jsonSerializer.Deserialize<OpenIdMetaData>(jsonTextReader);
                    }
                }
            }
        }
        /// <summary>
        /// JWTのHeader.Payload.SignatureをValidの形式チェック
        /// JWTの形式チェック
        /// JWTのissとaudの確認
        /// JWKからPublicKey（RSA）を作成しSignature検証
        /// JWTのexp判定（トークンの有効期限）
        /// JWTのNonce判定（セッション中に別のIDトークンが混ざる等の防止）
        /// </summary>
        /// <param name="token">id_token</param>
        /// <param name="openIdMetaDataUrl">OpenIdMetaDataのURL</param>
        /// <param name="expectedIssuer">ID Tokenを発行した者を表す発行者（Issuer）</param>
        /// <param name="expectedAudience">id_tokenの想定する受取対象（Audience）</param>
        /// <param name="expectedNonce">リプレイ攻撃を防止するNonce</param>
        /// <returns>検証成功なら true。失敗なら false。</returns>
        public static bool ValidateJwt(string token, string openIdMetaDataUrl, string expectedIssuer, string expectedAudience, string expectedNonce)
        {
            // The claim comparisons need no network, so a token for another issuer or client is
            // rejected before any metadata or key fetch.
            try
            {
                // Header.Payload.Signatureを取得
                Jwt jwtInfo = AnalyzeJwt(token);

                // iss（issuer）確認
                if (jwtInfo.Payload.Iss != expectedIssuer)
                {
                    logger.Warn(LogMessage.WARN_TOKEN_VERIFY_ISS_INVALID);
                    throw new CrpkiManagementException("JWT issuer does not match the expected issuer.", ErrorCode.GbizTokenInvalidIssuer);
                }
                // aud（audience）確認
                if (jwtInfo.Payload.Aud != expectedAudience)
                {
                    logger.Warn(LogMessage.WARN_TOKEN_VERIFY_AUD_INVALID);
                    throw new CrpkiManagementException("JWT audience does not match the expected audience.", ErrorCode.GbizTokenInvalidAudience);
                }

                // トークンの署名検証
                // JwksUriのjwt検証用鍵からモジュラスと指数パラメータを含むRSA公開鍵を作成し検証
                OpenIdMetaData openIdMetaData = GetOpenIdMetaData(openIdMetaDataUrl);
                using RSA rsaPublicKey = GetRsaPublicKeyFromJwks(openIdMetaData.JwksUri, jwtInfo.Header.KeyId);
                // The signature covers the ASCII text header.payload exactly as received, so the
                // original segments are used rather than re-serialized JSON. VerifyData with
                // SHA256 and PKCS#1 v1.5 padding is the RS256 scheme.
                byte[] signingInput = Encoding.UTF8.GetBytes($"{jwtInfo.HeaderBase64Url}.{jwtInfo.PayloadBase64Url}");
                byte[] signature = Base64Decode(jwtInfo.Signature);
                if (!rsaPublicKey.VerifyData(signingInput, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                {
                    logger.Warn(LogMessage.WARN_TOKEN_VERIFY_ID_TOKEN_INVALID);
                    throw new CrpkiManagementException("JWT signature verification failed. The ID token may be tampered or invalid", ErrorCode.GbizTokenInvalidIdToken);
                }

                // トークン有効期限確認
                long nowUnixTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                // These strings are UTC+9 text used only in the warning message. The comparison
                // below works on raw Unix seconds.
                string dateTimeStrNow = DateTimeOffset.FromUnixTimeSeconds(nowUnixTime).ToOffset(TimeSpan.FromHours(9)).ToString("yyyy/MM/dd HH:mm:ss");
                string dateTimeStrIat = DateTimeOffset.FromUnixTimeSeconds(jwtInfo.Payload.Iat).ToOffset(TimeSpan.FromHours(9)).ToString("yyyy/MM/dd HH:mm:ss");
                string dateTimeStrExp = DateTimeOffset.FromUnixTimeSeconds(jwtInfo.Payload.Exp).ToOffset(TimeSpan.FromHours(9)).ToString("yyyy/MM/dd HH:mm:ss");

                // The token is accepted from 60 s before iat until 60 s after exp. With iat 1000
                // and exp 1600, any now from 940 to 1660 passes, and now 1661 fails with
                // GbizTokenInvalidExp.
                if (nowUnixTime < jwtInfo.Payload.Iat - CLOCK_SKEW_SECONDS || nowUnixTime > jwtInfo.Payload.Exp + CLOCK_SKEW_SECONDS)
                {
                    logger.Warn(string.Format(LogMessage.WARN_TOKEN_VERIFY_EXP_INVALID, dateTimeStrNow, dateTimeStrIat, dateTimeStrExp));
                    throw new CrpkiManagementException("ID token validity period verification failed.", ErrorCode.GbizTokenInvalidExp);
                }

                // トークンnonce確認
                if (string.IsNullOrEmpty(jwtInfo.Payload.Nonce))
                {
                    logger.Warn(LogMessage.WARN_TOKEN_VERIFY_NONCE_INVALID);
                    throw new CrpkiManagementException("JWT nonce is missing or does not match the expected value.", ErrorCode.GbizTokenInvalidNonce);
                }

                // The comparison is ordinal. A missing nonce and a different nonce share
                // GbizTokenInvalidNonce but log different warnings.
                if (jwtInfo.Payload.Nonce != expectedNonce)
                {
                    logger.Warn(LogMessage.WARN_TOKEN_VERIFY_NONCE_INVALID_MISMATCH);
                    throw new CrpkiManagementException("An unexpected error occurred during JWT validation.", ErrorCode.GbizTokenInvalidNonce);
                }

                return true;
            }
            catch (CrpkiManagementException)
            {
                // Specific claim errors pass through unchanged, and everything else is logged as a
                // warning and wrapped as GbizAppError.
                throw;
            }
            catch (Exception ex)
            {
                logger.Warn(LogMessage.WARN_TOKEN_VERIFY, ex);
                throw new CrpkiManagementException(ex.Message, ErrorCode.GbizAppError, ex);
            }
        }

        /// <summary>
        /// Header・Payload・Signature解析
        /// </summary>
        /// <param name="token">id_token</param>
        /// <returns>Header・Payload・Signature解析されたオブジェクト</returns>
        private static Jwt AnalyzeJwt(string token)
        {
            // tokenをHeader.Payload.Signatureに分割
            var segments = token.Split('.');
            // Anything other than exactly three dot-separated parts is rejected, for example an
            // empty string or a five-part token. ValidateJwt turns this plain Exception into
            // GbizAppError.
            if (segments.Length != 3)
            {
                throw new Exception("The token is malformed.");
            }

            Jwt jwt = new Jwt();
            // jwtのheader部 Head解析
            var header = AnalyzeBase64Str<Header>(segments[0]);
            // The decoded claims are logged at Info level before any of them has been checked.
            logger.Info("Header Algorithm（デバッグ用）" + header.Algorithm);
            logger.Info("Header KeyId（デバッグ用）" + header.KeyId);

            // jwtのpayload部取得
            var payload = AnalyzeBase64Str<Payload>(segments[1]);
            logger.Info("Payload Iss（デバッグ用）" + payload.Iss);  // 例 "https://gbiz-id.inca.gov.jp/oauth/"
            logger.Info("Payload Iat（デバッグ用）" + payload.Iat);  // 例 "1731641276"
            logger.Info("Payload Aud（デバッグ用）" + payload.Aud);
            logger.Info("Payload Nonce（デバッグ用）" + payload.Nonce);
            logger.Info("Payload Sub（デバッグ用）" + payload.Sub);
            logger.Info("Payload Jti（デバッグ用）" + payload.Jti);
            logger.Info("Payload AuthTime（デバッグ用）" + payload.AuthTime);    // 例 "1731641276"
            logger.Info("Payload Exp（デバッグ用）" + payload.Exp);  // 例 "1731641876"

            jwt.Header = header;
            // The raw segments are kept because the signature check needs the exact received text.
            jwt.HeaderBase64Url = segments[0];
            jwt.Payload = payload;
            jwt.PayloadBase64Url = segments[1];
            jwt.Signature = segments[2];

            return jwt;
        }

        /// <summary>
        /// Base64文字列解析
        /// </summary>
        /// <typeparam name="T">対象クラス</typeparam>
        /// <param name="base64str">base64文字列</param>
        /// <returns>base64文字列から作成するオブジェクト</returns>
        private static T AnalyzeBase64Str<T>(string base64str)
        {
            // The decoded bytes are read as UTF-8 JSON. Malformed Base64 or JSON throws, and that
            // ends up as GbizAppError.
            var json = Encoding.UTF8.GetString(Base64Decode(base64str));

            JsonSerializer jsonSerializer = new JsonSerializer();
            using (var stringReader = new StringReader(json))
            {
                using (var jsonTextReader = new JsonTextReader(stringReader))
                {
                    return jsonSerializer.Deserialize<T>(jsonTextReader);
                }
            }
        }

        /// <summary>
        /// Base64Url文字列をデコード
        /// </summary>
        /// <param name="data">Base64Url文字列</param>
        /// <returns>デコードされたバイト配列</returns>
        private static byte[] Base64Decode(string data)
        {
            var encoded = data.Replace('-', '+').Replace('_', '/');
            // Base64URL omits padding, so it is restored from the length mod 4: remainder 2 needs
            // "==", 3 needs "=", and 0 needs none. A remainder of 1 cannot come from valid input,
            // and FromBase64String rejects it. Example: "eyJ" has length 3 and becomes "eyJ=".
            switch (encoded.Length % 4)
            {
                case 2: encoded += "=="; break;
                case 3: encoded += "="; break;
                default: break;
            }
            return Convert.FromBase64String(encoded);
        }

        /// <summary>
        /// JWKSからRSA公開鍵を取得
        /// </summary>
        /// <param name="jwksUri">JWKS URI</param>
        /// <param name="kid">KID (JWTヘッダーに記載されているKID)</param>
        /// <returns>RSA公開鍵</returns>
        private static RSA GetRsaPublicKeyFromJwks(string jwksUri, string kid)
        {
            using (HttpClient httpClient = HttpClientUtil.CreateHttpClient())
            {
                // JWKSを取得
                string jwksJson = httpClient.GetStringAsync(jwksUri).GetAwaiter().GetResult();

                // JWKSのJSONをデシリアライズ
                var jwkSet = JsonConvert.DeserializeObject<JwkSet>(jwksJson);

                // KIDに一致するキーを見つけたキー
                var jwk = jwkSet.Keys.Find(k => k.Kid == kid);

                // Keys are matched only by kid, and a JWKS with no keys array throws before this
                // point. Either failure is reported as GbizAppError.
                if (jwk == null)
                {
                    throw new Exception("The specified key does not exist in the Jwks.");
                }

                // RSA公開鍵を作成
                RSA rsa = RSA.Create();
                // n and e are big-endian unsigned integers, the byte order RSAParameters expects,
                // so the decoded bytes are imported as they are. The caller owns the returned RSA,
                // which ValidateJwt disposes through its using declaration.
                rsa.ImportParameters(new RSAParameters
                {
                    Modulus = Base64Decode(jwk.N),
                    Exponent = Base64Decode(jwk.E)
                });

                return rsa;
            }
        }

        // JWK全体で公開鍵（RSA）を格納しているクラス
        public class JwkSet
        {
            [JsonProperty("keys")]
            public List<Jwk> Keys { get; set; }
        }

        /// <summary>
        /// JSON Web Key (JWK)
        /// JWTに記載
        /// JWKにRSA公開鍵が格納される
        /// </summary>
        public class Jwk
        {
            [JsonProperty("kid")]
            public string Kid { get; set; } // 鍵ID
            [JsonProperty("kty")]
            public string Kty { get; set; } // 鍵の種類。「RSA」を想定
            [JsonProperty("n")]
            public string N { get; set; } // モジュラス（modulus）の値を表す"Base64urlUInt"形式
            [JsonProperty("e")]
            public string E { get; set; } // 指数（exponent）の値を表す"Base64urlUInt"形式
        }
    }
}
