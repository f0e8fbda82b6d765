using System;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// 网盘文件或文件夹 (one row of a web-disk listing)
    /// </summary>
    public class HQ_WebDiskFile
    {
        public string ID { get; set; }
        public bool IsFolder { get; set; }
        public string Name { get; set; }
        public string ParentID { get; set; }
        public DateTime DateTime { get; set; }
        public string FilePath { get; set; }
    }
}
