/*
 * Helpers for request parameters: a linear lookup of a DictionaryEntry by key text in a list, and
 * a builder that turns a NameValueCollection into a canonical query string. The builder drops
 * null-valued and excluded keys, RFC 3986-encodes each name and value, sorts the pairs ordinally
 * by encoded name and then value, and joins them as name=value pairs separated by "&".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BrataTix.Common.Providers
{
    public class RequestParams
    {
        /// <summary>
        /// 从Dictionary<string,List<DictionaryEntry>>
        /// 中根据string查找对应的List<DictionaryEntry>集合中
        /// 某个符合条件的DictionaryEntry对象
        /// </summary>
        /// <param name="key"></param>
        /// <param name="deList"></param>
        /// <returns></returns>
        public static DictionaryEntry GetParametersInDictionary(string key, List<DictionaryEntry> deList)
        {
            // Stays the default entry (null Key and Value) when the list is null, empty or has no
            // match, so a miss looks the same as a found entry whose key and value are null.
            DictionaryEntry entry = new DictionaryEntry();
            if (deList != null && deList.Count > 0)
            {
                foreach (var a in deList)
                {
                    // Keys are matched by their ToString text with ordinal equality, and the first
                    // match wins, so later duplicates are never returned.
                    if (a.Key != null && a.Key.ToString() == key)
                    {
                        entry = a;
                        break;
                    }
                }
            }
            return entry;
        }
        /// <summary>
        /// 请求参数自然排序
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="excludedParameters"></param>
        /// <returns></returns>
        public static String ToNormalizedString(NameValueCollection parameters, params String[] excludedParameters)
        {
            List<KeyValuePair<String, String>> list = new List<KeyValuePair<String, String>>();

            foreach (String key in parameters.AllKeys)
            {
                // For a key added more than once, the indexer returns its values joined with
                // commas, so they become one pair whose encoded value contains the encoded comma.
                if ((parameters[key] != null) && (Array.IndexOf(excludedParameters, key) < 0))
                {
                    list.Add(new KeyValuePair<String, String>(BrataTix.Common.Signature.Rfc3986.Encode(key), BrataTix.Common.Signature.Rfc3986.Encode(parameters[key])));
                }
            }
            // Ordinal order compares character codes, so "B" sorts before "a"; for example b=2 and
            // a=1 come out as "a=1&b=2". The value decides only when encoded names are equal.
            Comparison<KeyValuePair<String, String>> comparison = (left, right) =>
                left.Key.Equals(right.Key, StringComparison.Ordinal)
                    ? String.Compare(left.Value, right.Value, StringComparison.Ordinal)
                    : String.Compare(left.Key, right.Key, StringComparison.Ordinal);

            list.Sort(comparison);

            String nameValueSeparator = "=";
            String separator = "&";

            StringBuilder sb = new StringBuilder();

            // The separator goes only between pairs; an empty list yields an empty string.
            bool isFirst = true;
            foreach (KeyValuePair<String, String> kvp in list)
            {
                if (isFirst)
                {
                    isFirst = false;
                }
                else
                {
                    sb.Append(separator);
                }
                sb.Append(kvp.Key).Append(nameValueSeparator).Append(kvp.Value);
            }
            return sb.ToString();
        }
    }
}
