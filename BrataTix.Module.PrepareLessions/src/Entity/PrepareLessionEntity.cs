using System.Collections.Generic;
using BrataTix.Common.Model;

namespace BrataTix.Module.PrepareLessions.Entity
{
    /// <summary>
    /// What the lesson-preparation centre has loaded for the signed-in teacher.
    /// </summary>
    public class PrepareLessionEntity
    {
        public string UserId { get; set; }

        /// <summary>The subjects, grades and editions the teacher teaches.</summary>
        public List<HQ_PrepareLession_Item> TeachStatus { get; set; } = new List<HQ_PrepareLession_Item>();

        /// <summary>The books (volumes) of the chosen subject, grade and edition.</summary>
        public List<HQ_PrepareLession_Item> Books { get; set; } = new List<HQ_PrepareLession_Item>();

        /// <summary>The chapters of those books, with the teacher's preparation state.</summary>
        public List<HQ_PrepareLession_Chapter> Chapters { get; set; } = new List<HQ_PrepareLession_Chapter>();

        /// <summary>The resource types (lesson plan, courseware...) of the chosen grade.</summary>
        public List<HQ_PrepareLession_Item> ResourcesType { get; set; } = new List<HQ_PrepareLession_Item>();

        /// <summary>Where resources come from: the public ones, or the teacher's own.</summary>
        public List<HQ_PrepareLession_Item> Resources { get; set; } = new List<HQ_PrepareLession_Item>
        {
            new HQ_PrepareLession_Item { ID = 1, Name = "公共" },
            new HQ_PrepareLession_Item { ID = 2, Name = "个人" }
        };

        public int ResourceId { get; set; } = 1;

        /// <summary>The files of the lesson being viewed, under a heading entry per resource type.</summary>
        public List<HQ_PrepareLession_DocumentFile> DocumentFiles { get; set; } = new List<HQ_PrepareLession_DocumentFile>();

        /// <summary>The resources offered for the chosen chapter, source and type.</summary>
        public List<HQ_PrepareLession_DocumentFile> CharpterFiles { get; set; } = new List<HQ_PrepareLession_DocumentFile>();

        /// <summary>The files of the lesson being edited.</summary>
        public List<HQ_PrepareLession_DocumentFile> DocumentSelectedFiles { get; set; } = new List<HQ_PrepareLession_DocumentFile>();
    }
}
