namespace BrataTix.Common.Model
{
    /// <summary>A web-disk file handed on with OnlineEditWebdiskFileEvent for editing online.</summary>
    public class OnlineEditModel
    {
        public int fileType { get; set; }
        public string ID { get; set; }
        public int fileSize { get; set; }
        public string downLoadPath { get; set; }
        public string fileName { get; set; }
        public string ParentID { get; set; }
        public string ParentFileName { get; set; }
    }
}
