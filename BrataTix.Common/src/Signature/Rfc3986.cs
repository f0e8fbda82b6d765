/*
 * Two unrelated static helpers. Encode and Decode convert between text and its percent-escaped
 * form, and ToUnixTime turns a DateTime into whole seconds since the epoch.
 */
using System;
using System.Text;

namespace BrataTix.Common.Signature
{
    /// <summary>
    /// RFC 3986 percent-encoding: every byte of the UTF-8 form except the unreserved characters
    /// (A-Z a-z 0-9 - . _ ~) becomes %XX with upper-case hex digits.
    /// </summary>
    public static class Rfc3986
    {
        private const string Unreserved = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-._~";

        public static string Encode(string value)
        {
            // Null and empty input both give an empty string, so Decode(Encode(null)) returns ""
            // rather than null.
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            StringBuilder result = new StringBuilder();
            // The test runs on UTF-8 bytes, not chars, so "é" (bytes C3 A9) becomes %C3%A9; a byte
            // of 0x80 or more, cast to char, is never in Unreserved and is always escaped.
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                if (Unreserved.IndexOf((char)b) >= 0)
                    result.Append((char)b);
                else
                    result.Append('%').Append(b.ToString("X2"));
            }
            return result.ToString();
        }

        public static string Decode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return Uri.UnescapeDataString(value);
        }
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public static class UnixTime
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long ToUnixTime(DateTime time)
        {
            // A DateTime of Unspecified kind is taken as local time by ToUniversalTime. The cast
            // truncates toward zero, so a time 1.9 s after the epoch gives 1.
            return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }
}
