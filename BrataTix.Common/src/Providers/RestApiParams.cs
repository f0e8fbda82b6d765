/*
 * Parses request parameters into a ParamsEntity. The keys authid, sign and timetamp fill their own
 * properties, and every other key is kept as a DictionaryEntry in CustomParams, in the
 * collection's order. Matching is exact and case-sensitive, so "AuthID" lands in the custom list.
 * The two utility methods only forward to RequestParams.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace BrataTix.Common.Providers
{
    /// <summary>
    /// REST API 公共请求参数解析工具
    /// </summary>
    public class RestApiParams
    {
        /// <summary>
        /// 参数数据实体
        /// </summary>
        public class ParamsEntity
        {
            public string AuthID
            {
                get;
                set;
            }
            public string Sign
            {
                get;
                set;
            }
            public long TimeTamp
            {
                get;
                set;
            }
            public List<System.Collections.DictionaryEntry> CustomParams
            {
                get;
                set;
            }
        }

        /// <summary>
        /// 解析请求至公共参数实体
        /// </summary>
        /// <param name="parameters">请求参数</param>
        /// <returns>返回解析得到的实体</returns>
        public static ParamsEntity Collect(NameValueCollection parameters)
        {
            try
            {
                ParamsEntity entity = new ParamsEntity();
                foreach (var key in parameters.AllKeys)
                {
                    switch (key)
                    {
                        case "authid":
                            {
                                entity.AuthID = parameters[key]; break;
                            }
                        case "sign":
                            {
                                entity.Sign = parameters[key]; break;
                            }
                        case "timetamp":
                            {
                                // A missing or empty value gives 0, and "1500" gives 1500. A
                                // non-numeric or out-of-range value throws, which the catch turns
                                // into a null result.
                                entity.TimeTamp = string.IsNullOrEmpty(parameters[key]) ? 0 : Convert.ToInt64(parameters[key]); break;
                            }
                        default:
                        {
                            // CustomParams stays null when no other key is present, so callers
                            // must test for null, not for an empty list.
                            if (entity.CustomParams == null)
                            {
                                entity.CustomParams = new List<System.Collections.DictionaryEntry>();
                            }
                            // A key repeated in the request gives one entry, whose value is all
                            // its values joined by commas, as the NameValueCollection indexer
                            // returns them.
                            entity.CustomParams.Add(new System.Collections.DictionaryEntry(key, parameters[key]));
                            break;
                        }

                    }
                }
                return entity;
            }
            catch
            {
                // Any failure, including a null collection or "timetamp=1&timetamp=2" (read as
                // "1,2"), yields null rather than a partly filled entity.
                return null;
            }
        }

        #region 工具方法
        public static System.Collections.DictionaryEntry GetParametersInDictionary(string key, List<System.Collections.DictionaryEntry> deList)
        {
            return BrataTix.Common.Providers.RequestParams.GetParametersInDictionary(key, deList);
        }
        public static string ToNormalizedString(NameValueCollection parameters, params string[] excludedParameters)
        {
            return RequestParams.ToNormalizedString(parameters,excludedParameters);
        }
        #endregion
    }
}
