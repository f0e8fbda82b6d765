// Stands in for the lesson web service (EcpWebService.asmx) that the lesson-preparation
// centre calls: the operations its view model uses, over the project's own contract
// BrataTix.Common.EcpServices.EcpWebServiceSoap. Teachers, books, chapters, resource types,
// files and lessons come from LessonService.json; saved lessons, uploaded files and shares
// are kept in memory while it runs. The user travels in the body (a SOAP header may not
// arrive under Mono).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using BrataTix.Common.EcpServices;
using BrataTix.Common.Model;
using Newtonsoft.Json;

namespace LessonService
{
    public class Teacher : HQ_User
    {
        public int SchoolID { get; set; }
        public List<HQ_PrepareLession_Item> TeachStatus { get; set; } = new List<HQ_PrepareLession_Item>();
        /// <summary>WebID and GroupName of each friend.</summary>
        public List<HQ_User> Friends { get; set; } = new List<HQ_User>();
    }

    public class ResourceType
    {
        public int ID { get; set; }
        public string Name { get; set; }
        /// <summary>The grades the type is offered for; none means every grade.</summary>
        public List<int> Grades { get; set; } = new List<int>();
    }

    public class LessonFile : HQ_PrepareLession_DocumentFile
    {
        public string Owner { get; set; }
        public int ChapterID { get; set; }
        /// <summary>A file of LessonFiles/; its WebPath is made when the service starts.</summary>
        public string FileName { get; set; }
    }

    public class Lesson : PrepareLessionSubmit
    {
        public string ID { get; set; }
        public string Owner { get; set; }
    }

    /// <summary>A lesson sent to a friend (To), or to the sender's personal space (no To).</summary>
    public class Share
    {
        public string From { get; set; }
        public string To { get; set; }
        public string LessonID { get; set; }
        public string Message { get; set; }
    }

    public class LessonData
    {
        public List<Teacher> Teachers { get; set; } = new List<Teacher>();
        public List<ResourceType> ResourceTypes { get; set; } = new List<ResourceType>();
        /// <summary>The books (volumes): ID, Class, Name, SubjectID, GradeID, VersionID.</summary>
        public List<HQ_PrepareLession_Item> Books { get; set; } = new List<HQ_PrepareLession_Item>();
        /// <summary>Every chapter in reading order; Path starts with its book's ID.</summary>
        public List<HQ_PrepareLession_Chapter> Chapters { get; set; } = new List<HQ_PrepareLession_Chapter>();
        public List<LessonFile> Files { get; set; } = new List<LessonFile>();
        public List<Lesson> Lessons { get; set; } = new List<Lesson>();
        public List<Share> Shares { get; set; } = new List<Share>();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LessonSoapService : EcpWebServiceSoap
    {
        public readonly LessonData Data;

        public LessonSoapService(LessonData data)
        {
            Data = data;
        }

        public GetTeacherByUserIDResponse GetTeacherByUserID(GetTeacherByUserIDRequest request)
        {
            lock (Data)
            {
                Teacher teacher = Data.Teachers.FirstOrDefault(a => a.WebID == request.userID);
                // A user the data does not know may prepare for any subject a teacher teaches.
                var result = teacher == null
                    ? new { TeachStatus = Data.Teachers.SelectMany(a => a.TeachStatus).GroupBy(a => new { a.SubjectID, a.GradeID, a.VersionID }).Select(a => a.First()).ToList(), Friends = new List<HQ_User>(), Colleagues = new List<HQ_User>() }
                    : new
                    {
                        teacher.TeachStatus,
                        Friends = teacher.Friends.Select(a => User(a.WebID, a.GroupName)).Where(a => a != null).ToList(),
                        Colleagues = Data.Teachers.Where(a => a.SchoolID == teacher.SchoolID && a != teacher).Select(a => User(a.WebID, null)).ToList()
                    };
                return new GetTeacherByUserIDResponse { GetTeacherByUserIDResult = JsonConvert.SerializeObject(result) };
            }
        }

        public GetChapterResponse GetChapter(GetChapterRequest request)
        {
            lock (Data)
            {
                List<HQ_PrepareLession_Item> books = Data.Books.Where(a => a.SubjectID == request.subjectID && a.GradeID == request.gradeID && a.VersionID == request.versionID).ToList();
                var result = new { Books = books, Chapters = Data.Chapters.Where(a => books.Any(b => a.Path.StartsWith(b.ID + ","))).ToList() };
                return new GetChapterResponse { GetChapterResult = JsonConvert.SerializeObject(result) };
            }
        }

        public GetLessonDataResponse GetLessonData(GetLessonDataRequest request)
        {
            lock (Data)
            {
                List<string> chapters = Data.Books
                    .Where(a => a.SubjectID.ToString() == request.subjectID && a.GradeID.ToString() == request.gradeID && a.VersionID.ToString() == request.versionID && a.Class == request.bookClass)
                    .SelectMany(b => Data.Chapters.Where(a => a.Path.StartsWith(b.ID + ",")))
                    .Select(a => a.ID.ToString()).ToList();
                var result = Data.Lessons.Where(a => a.Owner == request.userID && chapters.Contains(a.ChapterID))
                    .Select(a => new { ID = int.Parse(a.ChapterID), PrepareID = a.ID, Status = int.Parse(a.Status) });
                return new GetLessonDataResponse { GetLessonDataResult = JsonConvert.SerializeObject(result) };
            }
        }

        public GetLessonClassListResponse GetLessonClassList(GetLessonClassListRequest request)
        {
            var result = Data.ResourceTypes.Where(a => a.Grades.Count == 0 || a.Grades.Contains(request.gradeID)).Select(a => new { a.ID, a.Name });
            return new GetLessonClassListResponse { GetLessonClassListResult = JsonConvert.SerializeObject(result) };
        }

        public GetLessonDetailResponse GetLessonDetail(GetLessonDetailRequest request)
        {
            lock (Data)
            {
                Lesson lesson = Data.Lessons.FirstOrDefault(a => a.ID == request.lessonID);
                List<HQ_PrepareLession_DocumentFile> result = new List<HQ_PrepareLession_DocumentFile>();
                foreach (PrepareLessionSubmit_Detail detail in lesson == null ? new List<PrepareLessionSubmit_Detail>() : lesson.Details)
                {
                    LessonFile file = Data.Files.FirstOrDefault(a => a.ID == detail.RefID);
                    if (file != null)
                        result.Add(Document(file, request.userID, detail.ClassID, detail.ComtoType));
                }
                return new GetLessonDetailResponse { GetLessonDetailResult = JsonConvert.SerializeObject(result) };
            }
        }

        public GetLessonDayResponse GetLessonDay(GetLessonDayRequest request)
        {
            lock (Data)
            {
                Lesson lesson = Data.Lessons.FirstOrDefault(a => a.ID == request.lessonID);
                return new GetLessonDayResponse { GetLessonDayResult = JsonConvert.SerializeObject(lesson == null ? new List<PrepareLessionSubmit_Day>() : lesson.Days) };
            }
        }

        /// <summary>
        /// Keeps one lesson per teacher and chapter: a new one the first time, the same one
        /// updated after. A file uploaded into the lesson becomes one of the teacher's private
        /// files. Answers the lesson's ID, or "" when the chapter is not a lesson.
        /// </summary>
        public AddLessonInfoResponse AddLessonInfo(AddLessonInfoRequest request)
        {
            lock (Data)
            {
                PrepareLessionSubmit submit = JsonConvert.DeserializeObject<PrepareLessionSubmit>(request.lessonInfo);
                if (!Data.Chapters.Any(a => a.ID.ToString() == submit.ChapterID && a.Unit == 2))
                    return new AddLessonInfoResponse { AddLessonInfoResult = string.Empty };
                Lesson lesson = Data.Lessons.FirstOrDefault(a => a.Owner == request.userID && a.ChapterID == submit.ChapterID);
                if (lesson == null)
                {
                    lesson = new Lesson { ID = "L" + (Data.Lessons.Count + 1), Owner = request.userID };
                    Data.Lessons.Add(lesson);
                }
                JsonConvert.PopulateObject(request.lessonInfo, lesson, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                foreach (PrepareLessionSubmit_Detail detail in lesson.Details.Where(a => string.IsNullOrEmpty(a.RefID)))
                {
                    LessonFile file = new LessonFile
                    {
                        ID = "F" + (Data.Files.Count + 1),
                        Name = detail.Title,
                        FileType = Path.GetExtension(detail.Title).TrimStart('.'),
                        WebPath = detail.filePath,
                        SizeNum = detail.fileSize,
                        ClassID = detail.ClassID,
                        Author = detail.Author,
                        Owner = request.userID,
                        ChapterID = int.Parse(submit.ChapterID),
                        ShareType = 1,
                        ViewNum = "0",
                        DownloadNum = "0"
                    };
                    Data.Files.Add(file);
                    detail.RefID = file.ID;
                }
                return new AddLessonInfoResponse { AddLessonInfoResult = lesson.ID };
            }
        }

        /// <summary>The files of a chapter and type: public ones (comeTo "1") or the user's own ("2").</summary>
        public GetLessonRecourseResponse GetLessonRecourse(GetLessonRecourseRequest request)
        {
            lock (Data)
            {
                var result = Data.Files.Where(a => a.ChapterID == request.chapterID && a.ClassID == request.classID.ToString()
                        && (request.comeTo == "2" ? a.Owner == request.userID : a.ShareType == 5))
                    .Select(a => Document(a, request.userID, a.ClassID, request.comeTo)).ToList();
                return new GetLessonRecourseResponse { GetLessonRecourseResult = JsonConvert.SerializeObject(result) };
            }
        }

        public ShareLessonToFrendResponse ShareLessonToFrend(ShareLessonToFrendRequest request)
        {
            lock (Data)
            {
                string[] friends = (request.friendIDs ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                bool shared = friends.Length > 0 && Data.Lessons.Any(a => a.ID == request.lessonID);
                if (shared)
                    Data.Shares.AddRange(friends.Select(a => new Share { From = request.userID, To = a, LessonID = request.lessonID, Message = request.message }));
                return new ShareLessonToFrendResponse { ShareLessonToFrendResult = shared };
            }
        }

        public ShareLessonToDynamicResponse ShareLessonToDynamic(ShareLessonToDynamicRequest request)
        {
            lock (Data)
            {
                bool shared = Data.Lessons.Any(a => a.ID == request.lessonID);
                if (shared)
                    Data.Shares.Add(new Share { From = request.userID, LessonID = request.lessonID, Message = request.message });
                return new ShareLessonToDynamicResponse { ShareLessonToDynamicResult = shared };
            }
        }

        /// <summary>Makes one of the user's own files public.</summary>
        public SetLessonIsSendResponse SetLessonIsSend(SetLessonIsSendRequest request)
        {
            lock (Data)
            {
                LessonFile file = Data.Files.FirstOrDefault(a => a.ID == request.fileID && a.Owner == request.userID);
                if (file != null)
                    file.ShareType = 5;
                return new SetLessonIsSendResponse { SetLessonIsSendResult = file != null };
            }
        }

        private HQ_User User(string webId, string groupName)
        {
            Teacher teacher = Data.Teachers.FirstOrDefault(a => a.WebID == webId);
            return teacher == null ? null : new HQ_User { WebID = teacher.WebID, UserName = teacher.UserName, RealName = teacher.RealName, GroupName = groupName };
        }

        private static HQ_PrepareLession_DocumentFile Document(LessonFile file, string userId, string classId, string comeTo)
        {
            return new HQ_PrepareLession_DocumentFile
            {
                ID = file.ID, Name = file.Name, ViewNum = file.ViewNum, DownloadNum = file.DownloadNum, SizeNum = file.SizeNum,
                FileType = file.FileType, WebPath = file.WebPath, ComeTo = comeTo, ClassID = classId, Author = file.Author,
                IsSelf = file.Owner == userId, ShareType = file.ShareType
            };
        }

        // The lesson-preparation centre calls none of these.
        public GetDistUserLoginResponse GetDistUserLogin(GetDistUserLoginRequest request) { throw new NotSupportedException(); }
        public GetDistUserBaseResponse GetDistUserBase(GetDistUserBaseRequest request) { throw new NotSupportedException(); }
        public GetDistUserMoreResponse GetDistUserMore(GetDistUserMoreRequest request) { throw new NotSupportedException(); }
        public GetUserLoginResponse GetUserLogin(GetUserLoginRequest request) { throw new NotSupportedException(); }
        public GetUserBaseInfoResponse GetUserBaseInfo(GetUserBaseInfoRequest request) { throw new NotSupportedException(); }
        public GetUserMoreInfoResponse GetUserMoreInfo(GetUserMoreInfoRequest request) { throw new NotSupportedException(); }
        public GetRecourseRelationListResponse GetRecourseRelationList(GetRecourseRelationListRequest request) { throw new NotSupportedException(); }
        public GetBaseDataClassResponse GetBaseDataClass(GetBaseDataClassRequest request) { throw new NotSupportedException(); }
        public GetSchoolByIDResponse GetSchoolByID(GetSchoolByIDRequest request) { throw new NotSupportedException(); }
        public GetUserByUserIDResponse GetUserByUserID(GetUserByUserIDRequest request) { throw new NotSupportedException(); }
        public EditUserResponse EditUser(EditUserRequest request) { throw new NotSupportedException(); }
        public GetTeacherChangeByUserIDResponse GetTeacherChangeByUserID(GetTeacherChangeByUserIDRequest request) { throw new NotSupportedException(); }
        public GetPhaseResponse GetPhase(GetPhaseRequest request) { throw new NotSupportedException(); }
        public GetStudentByUserIDResponse GetStudentByUserID(GetStudentByUserIDRequest request) { throw new NotSupportedException(); }
        public GetClassesListResponse GetClassesList(GetClassesListRequest request) { throw new NotSupportedException(); }
        public GetManagementByUserIDResponse GetManagementByUserID(GetManagementByUserIDRequest request) { throw new NotSupportedException(); }
        public GetSchoolByUserIDResponse GetSchoolByUserID(GetSchoolByUserIDRequest request) { throw new NotSupportedException(); }
        public GetNationResponse GetNation(GetNationRequest request) { throw new NotSupportedException(); }
        public GetStuctResponse GetStuct(GetStuctRequest request) { throw new NotSupportedException(); }
        public GetDistrictChildResponse GetDistrictChild(GetDistrictChildRequest request) { throw new NotSupportedException(); }
        public GetSchoolByDistrictIDResponse GetSchoolByDistrictID(GetSchoolByDistrictIDRequest request) { throw new NotSupportedException(); }
        public AddTeacherChangeResponse AddTeacherChange(AddTeacherChangeRequest request) { throw new NotSupportedException(); }
        public SendPhoneCodeResponse SendPhoneCode(SendPhoneCodeRequest request) { throw new NotSupportedException(); }
        public EditPhoneResponse EditPhone(EditPhoneRequest request) { throw new NotSupportedException(); }
        public AddSendCodeResponse AddSendCode(AddSendCodeRequest request) { throw new NotSupportedException(); }
        public PhoneValidResponse PhoneValid(PhoneValidRequest request) { throw new NotSupportedException(); }
        public EditPassWordResponse EditPassWord(EditPassWordRequest request) { throw new NotSupportedException(); }
        public SendEmailCodeResponse SendEmailCode(SendEmailCodeRequest request) { throw new NotSupportedException(); }
        public EditEmailResponse EditEmail(EditEmailRequest request) { throw new NotSupportedException(); }
        public UserFaceUpdateResponse UserFaceUpdate(UserFaceUpdateRequest request) { throw new NotSupportedException(); }
        public EnjoyListResponse EnjoyList(EnjoyListRequest request) { throw new NotSupportedException(); }
        public AddEnjoyResponse AddEnjoy(AddEnjoyRequest request) { throw new NotSupportedException(); }
        public GetEnjoyResponse GetEnjoy(GetEnjoyRequest request) { throw new NotSupportedException(); }
        public EditEnjoyResponse EditEnjoy(EditEnjoyRequest request) { throw new NotSupportedException(); }
        public DeleteEnjoyResponse DeleteEnjoy(DeleteEnjoyRequest request) { throw new NotSupportedException(); }
    }
}
