/*
 * Builds and checks HMAC-SHA1 request signatures. SigBaseCreate joins the encoded scheme, "://",
 * lower-cased authority and path, an ampersand, then the encoded normalized parameter string with
 * sign left out. The JSONP overload also leaves out "_". ComputeSignature hashes that base with
 * the secret and Base64-encodes the digest, and CheckSignature recomputes it and compares it with
 * the decoded incoming value.
 */
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;

namespace BrataTix.Common.Providers
{
    /// <summary>
    /// REST API 签名验证的一些工具方法
    /// </summary>
    public class Signature
    {
        #region 签名和验签
        /// <summary>
        /// 创建签名原文字符串，不同于POST body的原签名文字符串模式，下面采用了更优化算法更快获得原文串
        /// </summary>
        /// <param name="requestUrl">请求地址，不含参数部分</param>
        /// <param name="parameters">参与签名的参数集合</param>
        /// <returns>返回签名原文字符串</returns>
        public static string SigBaseCreate(System.Uri requestUrl, NameValueCollection parameters)
        {
            StringBuilder buff = new StringBuilder();
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(requestUrl.Scheme));
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode("://"));
            // Authority includes a non-default port. Only it is lower-cased, so host case never
            // changes the signature, but path case does.
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(requestUrl.Authority.ToLowerInvariant()));
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(requestUrl.AbsolutePath));
            buff.Append("&");
            // "sign" is excluded because it carries the signature being checked.
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(RestApiParams.ToNormalizedString(parameters,"sign")));
            return buff.ToString();
        }
        /// <summary>
        /// 创建签名原文字符串，不同于POST body的原签名文字符串模式，下面采用了更优化算法更快获得原文串
        /// </summary>
        /// <param name="requestUrl">请求地址，不含参数部分</param>
        /// <param name="parameters">参与签名的参数集合</param>
        /// <param name="isJsonp">是否为JSONP请求</param>
        /// <returns>返回签名原文字符串</returns>
        public static string SigBaseCreate(System.Uri requestUrl, NameValueCollection parameters, bool isJsonp)
        {
            // A false flag goes to the two-argument overload, so both overloads give the same base
            // for non-JSONP requests.
            if (!isJsonp)
            {
                return SigBaseCreate(requestUrl, parameters);
            }

            StringBuilder buff = new StringBuilder();
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(requestUrl.Scheme));
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode("://"));
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(requestUrl.Authority.ToLowerInvariant()));
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(requestUrl.AbsolutePath));
            buff.Append("&");
            buff.Append(BrataTix.Common.Signature.Rfc3986.Encode(RestApiParams.ToNormalizedString(parameters, "sign", "_")));
            return buff.ToString();
        }

        /// <summary>
        /// 计算签名
        /// </summary>
        /// <param name="signatureBase">签名原文字符串</param>
        /// <param name="sigSecret">签名密钥</param>
        /// <returns>返回签名字符串</returns>
        public static string ComputeSignature(string signatureBase, string sigSecret)
        {
            using (HMACSHA1 hmacsha1 = new HMACSHA1())
            {
                // The HMAC key is the ASCII bytes of the encoded secret, so every signer must
                // encode the secret the same way.
                hmacsha1.Key = Encoding.ASCII.GetBytes(BrataTix.Common.Signature.Rfc3986.Encode(sigSecret));
                // HMAC-SHA1 yields 20 bytes, which Base64 turns into a 28-character string ending
                // in "=".
                string signature = Convert.ToBase64String(hmacsha1.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)));
                hmacsha1.Clear();
                return signature;
            }
        }
        /// <summary>
        /// 检查签名
        /// </summary>
        /// <param name="signatureBase">签名原文字符串</param>
        /// <param name="signature">得到的签名值</param>
        /// <param name="sigSecret">签名密钥</param>
        /// <returns>返回校验结果</returns>
        public static bool CheckSignature(string signatureBase, string signature, string sigSecret)
        {
            string rightHash = ComputeSignature(signatureBase, sigSecret);

            // The received value is decoded before an exact, case-sensitive comparison, which fits
            // Base64 because letter case is significant there.
            string targetSigHash = BrataTix.Common.Signature.Rfc3986.Decode(signature);
            return rightHash == targetSigHash;
        }
        #endregion
    }
}
