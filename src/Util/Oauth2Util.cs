/*
 * Generates the random values for the OAuth sign-in. state is the application name joined to a
 * GUID, and nonce is a GUID. The PKCE code_verifier gets a length and characters drawn from a
 * cryptographic generator through NextInt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Fenrobex.Crpki.Remote.Sign.Management.Util
{
    /// <summary>
    /// OAuth2.0用ユーティリティ
    /// </summary>
    public class Oauth2Util
    {
        /// <summary>
        /// stateを生成する
        /// </summary>
        /// <param name="appName">アプリ名</param>
        /// <returns>stateを生成する</returns>
        public static string CreateState(string appName)
        {
            // The GUID is in the default hyphenated form. The same string must be passed to Login
            // and later to AnalyzeAuthResponse.
            return $"{appName}-{Guid.NewGuid().ToString()}";
        }

        /// <summary>
        /// nonceを生成する
        /// </summary>
        /// <returns>nonceを生成する</returns>
        public static string CreateNonce()
        {
            return $"{Guid.NewGuid().ToString()}";
        }

        /// <summary>
        /// code_verifierを生成する
        /// </summary>
        /// <returns>code_verifierを生成する</returns>
        public static string CreateCodeVerifier()
        {
            // 前提条件（OpenID ConnectのRFC7636）：文字数は43～128文字
            int minLength = 43;
            int maxLength = 128;
            // 文字配列
            var chars = Constants.CODE_VERIFIER_ALLOWED_CHARS;

            using (var random = RandomNumberGenerator.Create())
            {
                // The upper bound is exclusive, hence maxLength + 1. This gives a length from 43
                // to 128 inclusive.
                var length = NextInt(random, minLength, maxLength + 1);
                var stringBuilder = new StringBuilder(length);

                for (int i = 0; i < length; i++)
                {
                    char randomChar = chars[NextInt(random, 0, chars.Length)];
                    stringBuilder.Append(randomChar);
                }
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// 暗号論的乱数で指定範囲の整数を生成する
        /// </summary>
        /// <param name="random">乱数生成器</param>
        /// <param name="minValue">最小値（含む）</param>
        /// <param name="maxValue">最大値（含まない）</param>
        /// <returns>乱数</returns>
        private static int NextInt(RandomNumberGenerator random, int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            // Rejection sampling: draws at or above limit are retried so that value % range is
            // unbiased. For range 10, uint.MaxValue % 10 is 5, so limit is 4294967290 and the six
            // top values are redrawn. minValue must be below maxValue, because a range of 0 makes
            // the modulo throw DivideByZeroException.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + value % range);
        }
    }
}
