using BrataTix.Common.BaseClasses;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.Module.PrepareLessions.Entity;
using BrataTix.Module.PrepareLessions.Infrastructure;
using BrataTix.Module.PrepareLessions.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrataTix.Module.PrepareLessions.ViewModel
{
    /// <summary>
    /// The lesson-preparation centre's state, shared by all its views, and its calls to the
    /// lesson service. The service answers in JSON. WPF values are kept in object fields so
    /// that the class loads where WPF does not.
    /// </summary>
    public class PrepareLessionsViewModel : ViewModelBase
    {
        private static PrepareLessionsViewModel instance;
        public static PrepareLessionsViewModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PrepareLessionsViewModel();
                }
                return instance;
            }
        }

        private object curruntWin;
        private object isBusyVisibility;

        public PrepareLessionsViewModel()
        {
            ObjectEntity = new PrepareLessionEntity();
            TeacherList = new ObservableCollection<HQ_User>();
            MySchoolTeacher = new ObservableCollection<HQ_User>();
            dpi = 1;
        }

        public PrepareLessionWindow CurruntWin
        {
            get { return (PrepareLessionWindow)curruntWin; }
            set { curruntWin = value; }
        }

        public PrepareLessionEntity ObjectEntity { get; set; }
        public int SubjectID { get; set; }
        public int GradeID { get; set; }
        public int VersionID { get; set; }
        public int BookID { get; set; }
        public int BookClass { get; set; }
        public int CharpterID { get; set; }
        public string PrepareID { get; set; }
        public double WindowWidth { get; set; }
        public double WindowHeight { get; set; }
        public double dpi { get; set; }

        /// <summary>The teacher's friends, grouped by GroupName.</summary>
        public ObservableCollection<HQ_User> TeacherList { get; set; }

        /// <summary>The other teachers of the teacher's school.</summary>
        public ObservableCollection<HQ_User> MySchoolTeacher { get; set; }

        public Visibility IsBusyVisibility
        {
            get { return isBusyVisibility == null ? Visibility.Collapsed : (Visibility)isBusyVisibility; }
            set
            {
                isBusyVisibility = value;
                RaisePropertyChangedEvent("IsBusyVisibility");
            }
        }

        /// <summary>
        /// Loads the teacher's first subject, its books, and the first book's lessons, then shows
        /// the chapter book.
        /// </summary>
        public void InitData()
        {
            IsBusyVisibility = Visibility.Visible;
            ObjectEntity.UserId = StaticVariables.User.WebID;
            LoadPersonalData();
            if (ObjectEntity.TeachStatus.Count > 0)
            {
                SubjectID = ObjectEntity.TeachStatus[0].SubjectID;
                GradeID = ObjectEntity.TeachStatus[0].GradeID;
                VersionID = ObjectEntity.TeachStatus[0].VersionID;
                LoadCharpter(SubjectID, GradeID, VersionID);
                if (ObjectEntity.Books.Count > 0)
                {
                    BookID = ObjectEntity.Books[0].ID;
                    BookClass = ObjectEntity.Books[0].Class;
                    LoadCharpterPrepareData(SubjectID.ToString(), GradeID.ToString(), VersionID.ToString(), BookClass);
                }
            }
            CurruntWin.Dispatcher.BeginInvoke(new Action(() =>
            {
                CurruntWin.ChangeFrameToCharpter();
                IsBusyVisibility = Visibility.Collapsed;
            }));
        }

        /// <summary>The panel takes the size of the control that hosts it, at the screen's scale.</summary>
        public void CalculationWindowSzie(object obj)
        {
            PresentationSource source = PresentationSource.FromVisual(CurruntWin);
            dpi = source == null ? 1 : source.CompositionTarget.TransformToDevice.M11;
            WindowWidth = CurruntWin.ActualWidth;
            WindowHeight = CurruntWin.ActualHeight;
        }

        public void CloseWin(UserControl win)
        {
            WindowsManageModel model = new WindowsManageModel();
            model.DisplayName = "备课中心";
            model.WinObject = win;
            model.WinObject.Tag = "备课中心";
            eventAggregator.GetEvent<HideUserControl>().Publish(model);
        }

        public void MinWin(UserControl win)
        {
            eventAggregator.GetEvent<MinUserControl>().Publish(win);
        }

        /// <summary>The subjects the teacher teaches, the teacher's friends and school colleagues.</summary>
        public void LoadPersonalData()
        {
            TeacherData teacher = Call("LoadPersonalData", (c, h) => c.GetTeacherByUserID(h, ObjectEntity.UserId), new TeacherData());
            ObjectEntity.TeachStatus = teacher.TeachStatus;
            TeacherList = new ObservableCollection<HQ_User>(teacher.Friends);
            MySchoolTeacher = new ObservableCollection<HQ_User>(teacher.Colleagues);
        }

        /// <summary>The books of a subject, grade and edition, and all their chapters.</summary>
        public void LoadCharpter(int subjectId, int gradeId, int versionId)
        {
            ChapterData data = Call("LoadCharpter", (c, h) => c.GetChapter(h, subjectId, gradeId, versionId), new ChapterData());
            ObjectEntity.Books = data.Books;
            ObjectEntity.Chapters = data.Chapters;
        }

        /// <summary>
        /// The teacher's lessons in the books of that class: each chapter gets its lesson's
        /// PrepareID and Status, or none and 0.
        /// </summary>
        public void LoadCharpterPrepareData(string subjectId, string gradeId, string versionId, int bookClass)
        {
            List<HQ_PrepareLession_Chapter> lessons = Call("LoadCharpterPrepareData", (c, h) => c.GetLessonData(h, ObjectEntity.UserId, subjectId, gradeId, versionId, bookClass), new List<HQ_PrepareLession_Chapter>());
            foreach (HQ_PrepareLession_Chapter chapter in ObjectEntity.Chapters)
            {
                HQ_PrepareLession_Chapter lesson = lessons.FirstOrDefault(a => a.ID == chapter.ID);
                chapter.PrepareID = lesson == null ? string.Empty : lesson.PrepareID;
                chapter.Status = lesson == null ? 0 : lesson.Status;
            }
        }

        public void LoadPrepareResouceTypeNames(int gradeId)
        {
            ObjectEntity.ResourcesType = Call("LoadPrepareResouceTypeNames", (c, h) => c.GetLessonClassList(h, gradeId), new List<HQ_PrepareLession_Item>());
        }

        /// <summary>The files of the lesson PrepareID, each resource type's under a heading entry.</summary>
        public void GetPrepareLessionFile()
        {
            List<HQ_PrepareLession_DocumentFile> files = Call("GetPrepareLessionFile", (c, h) => c.GetLessonDetail(h, ObjectEntity.UserId, PrepareID), new List<HQ_PrepareLession_DocumentFile>());
            List<HQ_PrepareLession_DocumentFile> grouped = new List<HQ_PrepareLession_DocumentFile>();
            foreach (IGrouping<string, HQ_PrepareLession_DocumentFile> type in files.GroupBy(a => a.ClassID))
            {
                HQ_PrepareLession_Item name = ObjectEntity.ResourcesType.FirstOrDefault(a => a.ID.ToString() == type.Key);
                grouped.Add(new HQ_PrepareLession_DocumentFile { Name = name == null ? type.Key : name.Name });
                grouped.AddRange(type);
            }
            ObjectEntity.DocumentFiles = grouped;
        }

        public void GetPrepareLessionSelectFile(string prepareId)
        {
            ObjectEntity.DocumentSelectedFiles = Call("GetPrepareLessionSelectFile", (c, h) => c.GetLessonDetail(h, ObjectEntity.UserId, prepareId), new List<HQ_PrepareLession_DocumentFile>());
        }

        public List<PrepareLessionSubmit_Day> GetPrepareLessionDays(string prepareId)
        {
            return Call("GetPrepareLessionDays", (c, h) => c.GetLessonDay(h, prepareId), new List<PrepareLessionSubmit_Day>());
        }

        /// <summary>The resources of a type, from a source (1 public, 2 the teacher's own), for a chapter.</summary>
        public void GetLessionResourceFiles(int typeId, string resourceId, int chapterId, int subjectId, int gradeId, int versionId)
        {
            ObjectEntity.CharpterFiles = Call("GetLessionResourceFiles", (c, h) => c.GetLessonRecourse(h, ObjectEntity.UserId, typeId, resourceId, chapterId, subjectId, gradeId, versionId), new List<HQ_PrepareLession_DocumentFile>());
        }

        /// <summary>Saves the lesson of the chapter (the service keeps one per teacher and chapter).</summary>
        public bool SavePrepareLession(PrepareLessionSubmit submit)
        {
            string lessonId = LessonService.Call("SavePrepareLession", ObjectEntity.UserId, (c, h) => c.AddLessonInfo(h, ObjectEntity.UserId, JsonConvert.SerializeObject(submit)), string.Empty);
            return !string.IsNullOrEmpty(lessonId);
        }

        /// <summary>Makes one of the teacher's files public.</summary>
        public bool SetFileShare(string fileId)
        {
            return LessonService.Call("SetFileShare", ObjectEntity.UserId, (c, h) => c.SetLessonIsSend(h, ObjectEntity.UserId, fileId), false);
        }

        /// <summary>Sends the lesson to the users whose WebIDs the list holds ("12,34,"); an empty message sends the configured greeting.</summary>
        public bool ShareToFriend(string users, string prepareId, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = StaticVariables.GetUriByKey("LessonShareFriend");
            }
            return LessonService.Call("ShareToFriend", ObjectEntity.UserId, (c, h) => c.ShareLessonToFrend(h, ObjectEntity.UserId, users, prepareId, message), false);
        }

        /// <summary>Posts the lesson with a message to the teacher's personal space.</summary>
        public bool ShareToDynamic(string prepareId, string message)
        {
            return LessonService.Call("ShareToDynamic", ObjectEntity.UserId, (c, h) => c.ShareLessonToDynamic(h, ObjectEntity.UserId, prepareId, message), false);
        }

        private T Call<T>(string name, Func<Common.EcpServices.EcpWebServiceSoapClient, Common.EcpServices.HQSoapHeader, string> call, T failed)
        {
            return LessonService.Call(name, ObjectEntity.UserId, (c, h) => JsonConvert.DeserializeObject<T>(call(c, h)), failed);
        }

        private class TeacherData
        {
            public List<HQ_PrepareLession_Item> TeachStatus = new List<HQ_PrepareLession_Item>();
            public List<HQ_User> Friends = new List<HQ_User>();
            public List<HQ_User> Colleagues = new List<HQ_User>();
        }

        private class ChapterData
        {
            public List<HQ_PrepareLession_Item> Books = new List<HQ_PrepareLession_Item>();
            public List<HQ_PrepareLession_Chapter> Chapters = new List<HQ_PrepareLession_Chapter>();
        }
    }
}
