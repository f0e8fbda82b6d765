using System.Collections.Generic;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// 提交的备课 (a lesson as saved: Status "1" a draft, "2" finished; AlowDown "1" lets others
    /// download it)
    /// </summary>
    public class PrepareLessionSubmit
    {
        public string SubjectID { get; set; }
        public string GradeID { get; set; }
        public string VersionID { get; set; }
        public string ChapterID { get; set; }
        public string LessonCount { get; set; }
        public string AlowDown { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public List<PrepareLessionSubmit_Detail> Details { get; set; }
        public List<PrepareLessionSubmit_Day> Days { get; set; }
    }

    /// <summary>备课文件 (RefID is empty for a file uploaded into this lesson)</summary>
    public class PrepareLessionSubmit_Detail
    {
        public string RefID { get; set; }
        public string Title { get; set; }
        public string fileSize { get; set; }
        public string filePath { get; set; }
        public string ComtoType { get; set; }
        public string ClassID { get; set; }
        public string Author { get; set; }
    }

    /// <summary>上课时间 (WeekID 1-5 Monday to Friday, SectionID the period)</summary>
    public class PrepareLessionSubmit_Day
    {
        public string LessonDate { get; set; }
        public string WeekID { get; set; }
        public string SectionID { get; set; }
        public string Remarks { get; set; }
    }
}
