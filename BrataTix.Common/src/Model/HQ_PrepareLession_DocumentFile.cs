namespace BrataTix.Common.Model
{
    /// <summary>
    /// 备课文件 (a resource file of a lesson; an entry without ID is a group heading.
    /// ShareType 1 private, 5 public)
    /// </summary>
    public class HQ_PrepareLession_DocumentFile
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ViewNum { get; set; }
        public string DownloadNum { get; set; }
        public string SizeNum { get; set; }
        public string FileType { get; set; }
        public string WebPath { get; set; }
        public string ComeTo { get; set; }
        public string ClassID { get; set; }
        public string Author { get; set; }
        public bool IsSelf { get; set; }
        public int ShareType { get; set; }
    }
}
