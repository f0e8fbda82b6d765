namespace BrataTix.Common.EcpServices {
    using System;
    
    
    // Only the operations the lesson-preparation part calls are given a client method.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EcpWebServiceSoapClient : System.ServiceModel.ClientBase<BrataTix.Common.EcpServices.EcpWebServiceSoap> {
        
        public EcpWebServiceSoapClient() {
        }
        
        public EcpWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetTeacherByUserID(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID) {
            BrataTix.Common.EcpServices.GetTeacherByUserIDRequest inValue = new BrataTix.Common.EcpServices.GetTeacherByUserIDRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            BrataTix.Common.EcpServices.GetTeacherByUserIDResponse retVal = base.Channel.GetTeacherByUserID(inValue);
            return retVal.GetTeacherByUserIDResult;
        }
        
        public string GetChapter(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, int subjectID, int gradeID, int versionID) {
            BrataTix.Common.EcpServices.GetChapterRequest inValue = new BrataTix.Common.EcpServices.GetChapterRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.subjectID = subjectID;
            inValue.gradeID = gradeID;
            inValue.versionID = versionID;
            BrataTix.Common.EcpServices.GetChapterResponse retVal = base.Channel.GetChapter(inValue);
            return retVal.GetChapterResult;
        }
        
        public string GetLessonData(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, string subjectID, string gradeID, string versionID, int bookClass) {
            BrataTix.Common.EcpServices.GetLessonDataRequest inValue = new BrataTix.Common.EcpServices.GetLessonDataRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.subjectID = subjectID;
            inValue.gradeID = gradeID;
            inValue.versionID = versionID;
            inValue.bookClass = bookClass;
            BrataTix.Common.EcpServices.GetLessonDataResponse retVal = base.Channel.GetLessonData(inValue);
            return retVal.GetLessonDataResult;
        }
        
        public string GetLessonClassList(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, int gradeID) {
            BrataTix.Common.EcpServices.GetLessonClassListRequest inValue = new BrataTix.Common.EcpServices.GetLessonClassListRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.gradeID = gradeID;
            BrataTix.Common.EcpServices.GetLessonClassListResponse retVal = base.Channel.GetLessonClassList(inValue);
            return retVal.GetLessonClassListResult;
        }
        
        public string GetLessonDetail(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, string lessonID) {
            BrataTix.Common.EcpServices.GetLessonDetailRequest inValue = new BrataTix.Common.EcpServices.GetLessonDetailRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.lessonID = lessonID;
            BrataTix.Common.EcpServices.GetLessonDetailResponse retVal = base.Channel.GetLessonDetail(inValue);
            return retVal.GetLessonDetailResult;
        }
        
        public string GetLessonDay(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string lessonID) {
            BrataTix.Common.EcpServices.GetLessonDayRequest inValue = new BrataTix.Common.EcpServices.GetLessonDayRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.lessonID = lessonID;
            BrataTix.Common.EcpServices.GetLessonDayResponse retVal = base.Channel.GetLessonDay(inValue);
            return retVal.GetLessonDayResult;
        }
        
        public string AddLessonInfo(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, string lessonInfo) {
            BrataTix.Common.EcpServices.AddLessonInfoRequest inValue = new BrataTix.Common.EcpServices.AddLessonInfoRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.lessonInfo = lessonInfo;
            BrataTix.Common.EcpServices.AddLessonInfoResponse retVal = base.Channel.AddLessonInfo(inValue);
            return retVal.AddLessonInfoResult;
        }
        
        public string GetLessonRecourse(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, int classID, string comeTo, int chapterID, int subjectID, int gradeID, int versionID) {
            BrataTix.Common.EcpServices.GetLessonRecourseRequest inValue = new BrataTix.Common.EcpServices.GetLessonRecourseRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.classID = classID;
            inValue.comeTo = comeTo;
            inValue.chapterID = chapterID;
            inValue.subjectID = subjectID;
            inValue.gradeID = gradeID;
            inValue.versionID = versionID;
            BrataTix.Common.EcpServices.GetLessonRecourseResponse retVal = base.Channel.GetLessonRecourse(inValue);
            return retVal.GetLessonRecourseResult;
        }
        
        public bool ShareLessonToFrend(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, string friendIDs, string lessonID, string message) {
            BrataTix.Common.EcpServices.ShareLessonToFrendRequest inValue = new BrataTix.Common.EcpServices.ShareLessonToFrendRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.friendIDs = friendIDs;
            inValue.lessonID = lessonID;
            inValue.message = message;
            BrataTix.Common.EcpServices.ShareLessonToFrendResponse retVal = base.Channel.ShareLessonToFrend(inValue);
            return retVal.ShareLessonToFrendResult;
        }
        
        public bool ShareLessonToDynamic(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, string lessonID, string message) {
            BrataTix.Common.EcpServices.ShareLessonToDynamicRequest inValue = new BrataTix.Common.EcpServices.ShareLessonToDynamicRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.lessonID = lessonID;
            inValue.message = message;
            BrataTix.Common.EcpServices.ShareLessonToDynamicResponse retVal = base.Channel.ShareLessonToDynamic(inValue);
            return retVal.ShareLessonToDynamicResult;
        }
        
        public bool SetLessonIsSend(BrataTix.Common.EcpServices.HQSoapHeader HQSoapHeader, string userID, string fileID) {
            BrataTix.Common.EcpServices.SetLessonIsSendRequest inValue = new BrataTix.Common.EcpServices.SetLessonIsSendRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            inValue.fileID = fileID;
            BrataTix.Common.EcpServices.SetLessonIsSendResponse retVal = base.Channel.SetLessonIsSend(inValue);
            return retVal.SetLessonIsSendResult;
        }
    }
}
