namespace BrataTix.Module.WebDisk.Utils
{
    /// <summary>A kind of file (Code) and its extensions, joined with '、' (Names).</summary>
    public class Ext
    {
        public int Code { get; set; }
        public string Names { get; set; }
    }
}
