namespace BrataTix.Common.Model
{
    /// <summary>
    /// 应用 (one row of HQCS_App: an app tile of a user's app centre)
    /// </summary>
    public class App
    {
        public int ID { get; set; }
        public string AppID { get; set; }
        public bool IsExe { get; set; }
        public string AppPath { get; set; }
        public string Name { get; set; }
        public string Picurl { get; set; }
        public byte[] Image { get; set; }
        public string Remark { get; set; }
        public decimal Score { get; set; }
        public int GroupID { get; set; }
        public int InstallCount { get; set; }
        public string UserName { get; set; }
        public bool Recommend { get; set; }
    }
}
