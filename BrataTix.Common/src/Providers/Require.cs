/*
 * Holds a request's target URI, its parameter collection and a timeout, plus an enum naming GET
 * and POST with Description attributes.
 */
using System.ComponentModel;


namespace BrataTix.Common.Providers
{
    public class Require
    {
        public class InputParameters
        {
            /// <summary>
            /// 生产用地址
            /// </summary>
            public string ApiUri { get; set; }

            public System.Collections.Specialized.NameValueCollection Params { get; set; }
            public int TimeOut { get { return this._timeOut; } set { this._timeOut = value; } }
            /// <summary>
            /// Defaults to 60000 unless the setter is called.
            /// </summary>
            private int _timeOut = 60000;
        }
        /// <summary>
        /// http请求方式
        /// </summary>
        public enum HttpRequestMethod
        {
            [Description("GET请求")]
            HttpGet = 1,
            [Description("POST请求")]
            HttpPost = 2,
        }
    }
}
