namespace BrataTix.Common.Model
{
    /// <summary>
    /// 备课选项 (one choice of a select box: a book, a subject/grade/edition the teacher teaches,
    /// a resource source or a resource type)
    /// </summary>
    public class HQ_PrepareLession_Item
    {
        public int ID { get; set; }
        public int Class { get; set; }
        public int SubjectID { get; set; }
        public int GradeID { get; set; }
        public int VersionID { get; set; }
        public string Name { get; set; }
    }
}
