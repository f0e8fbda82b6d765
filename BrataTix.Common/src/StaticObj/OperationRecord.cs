/*
 * Declares two plain record shapes, one for a user action and one for a caught exception, each
 * keyed by string IDs for the record, user and terminal.
 */
using System; 

namespace BrataTix.Common.StaticObj
{
    public class OperationRecord
    {
        public string ID { get; set; }
        public string UID { get; set; }
        /// <summary>
        /// Stored as an int, so any meaning of the action code lives with the code that fills it
        /// in.
        /// </summary>
        public int Operation { get; set; }
        public string FunctionPoint { get; set; }
        public string remark { get; set; }
        public string TID { get; set; }
        public string MID { get; set; }
    }

    /// <summary>
    /// Timestamp is a non-nullable DateTime, so a record built without setting it carries
    /// DateTime.MinValue rather than null.
    /// </summary>
    public class ExceptionRecord
    {

        /// <summary>
        /// 异常ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UID { get; set; }

        /// <summary>
        /// 终端唯一ID
        /// </summary>
        public string TID { get; set; }

        /// <summary>
        /// 方法名
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// 异常详细文本
        /// </summary>
        public string ExceptionText { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 异常发生的时间
        /// </summary>
        public DateTime Timestamp { get; set; }

    }
}
