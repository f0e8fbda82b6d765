using System.Collections.Generic;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// 备课章节 (one node of a book's table of contents: Unit 0 a unit, 1 a section, 2 a lesson;
    /// Status 0 not prepared, 1 preparing, 2 prepared; Path "BookID,..." down to the node)
    /// </summary>
    public class HQ_PrepareLession_Chapter
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public int Unit { get; set; }
        public int Status { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string PrepareID { get; set; }
        public List<HQ_PrepareLession_Chapter> ChildChapter { get; set; } = new List<HQ_PrepareLession_Chapter>();
    }
}
