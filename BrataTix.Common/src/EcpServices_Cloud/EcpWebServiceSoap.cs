namespace BrataTix.Common.EcpServices_Cloud {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EcpServices_Cloud.EcpWebServiceSoap")]
    public interface EcpWebServiceSoap {
        
        // CODEGEN: Generating message contract since the operation GetUserLogin is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetUserLoginResponse GetUserLogin(BrataTix.Common.EcpServices_Cloud.GetUserLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserBaseInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetUserBaseInfoResponse GetUserBaseInfo(BrataTix.Common.EcpServices_Cloud.GetUserBaseInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserMoreInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetUserMoreInfoResponse GetUserMoreInfo(BrataTix.Common.EcpServices_Cloud.GetUserMoreInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRecourseRelationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetRecourseRelationListResponse GetRecourseRelationList(BrataTix.Common.EcpServices_Cloud.GetRecourseRelationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChapter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetChapterResponse GetChapter(BrataTix.Common.EcpServices_Cloud.GetChapterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShareLessonToDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.ShareLessonToDynamicResponse ShareLessonToDynamic(BrataTix.Common.EcpServices_Cloud.ShareLessonToDynamicRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShareLessonToFrend", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.ShareLessonToFrendResponse ShareLessonToFrend(BrataTix.Common.EcpServices_Cloud.ShareLessonToFrendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetLessonDataResponse GetLessonData(BrataTix.Common.EcpServices_Cloud.GetLessonDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonClassList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetLessonClassListResponse GetLessonClassList(BrataTix.Common.EcpServices_Cloud.GetLessonClassListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetLessonDetailResponse GetLessonDetail(BrataTix.Common.EcpServices_Cloud.GetLessonDetailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetLessonIsSend", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.SetLessonIsSendResponse SetLessonIsSend(BrataTix.Common.EcpServices_Cloud.SetLessonIsSendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonDay", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetLessonDayResponse GetLessonDay(BrataTix.Common.EcpServices_Cloud.GetLessonDayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddLessonInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.AddLessonInfoResponse AddLessonInfo(BrataTix.Common.EcpServices_Cloud.AddLessonInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonRecourse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetLessonRecourseResponse GetLessonRecourse(BrataTix.Common.EcpServices_Cloud.GetLessonRecourseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBaseDataClass", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetBaseDataClassResponse GetBaseDataClass(BrataTix.Common.EcpServices_Cloud.GetBaseDataClassRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAppListByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetAppListByUserIDResponse GetAppListByUserID(BrataTix.Common.EcpServices_Cloud.GetAppListByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAppListAll", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetAppListAllResponse GetAppListAll(BrataTix.Common.EcpServices_Cloud.GetAppListAllRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetAppOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.SetAppOperationResponse SetAppOperation(BrataTix.Common.EcpServices_Cloud.SetAppOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModifyAppUseTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.ModifyAppUseTimeResponse ModifyAppUseTime(BrataTix.Common.EcpServices_Cloud.ModifyAppUseTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTeacherByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetTeacherByUserIDResponse GetTeacherByUserID(BrataTix.Common.EcpServices_Cloud.GetTeacherByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSchoolByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetSchoolByIDResponse GetSchoolByID(BrataTix.Common.EcpServices_Cloud.GetSchoolByIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetUserByUserIDResponse GetUserByUserID(BrataTix.Common.EcpServices_Cloud.GetUserByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.EditUserResponse EditUser(BrataTix.Common.EcpServices_Cloud.EditUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTeacherChangeByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetTeacherChangeByUserIDResponse GetTeacherChangeByUserID(BrataTix.Common.EcpServices_Cloud.GetTeacherChangeByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPhase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetPhaseResponse GetPhase(BrataTix.Common.EcpServices_Cloud.GetPhaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStudentByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetStudentByUserIDResponse GetStudentByUserID(BrataTix.Common.EcpServices_Cloud.GetStudentByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetClassesList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetClassesListResponse GetClassesList(BrataTix.Common.EcpServices_Cloud.GetClassesListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetManagementByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetManagementByUserIDResponse GetManagementByUserID(BrataTix.Common.EcpServices_Cloud.GetManagementByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSchoolByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetSchoolByUserIDResponse GetSchoolByUserID(BrataTix.Common.EcpServices_Cloud.GetSchoolByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetNationResponse GetNation(BrataTix.Common.EcpServices_Cloud.GetNationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStuct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetStuctResponse GetStuct(BrataTix.Common.EcpServices_Cloud.GetStuctRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistrictChild", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetDistrictChildResponse GetDistrictChild(BrataTix.Common.EcpServices_Cloud.GetDistrictChildRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSchoolByDistrictID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetSchoolByDistrictIDResponse GetSchoolByDistrictID(BrataTix.Common.EcpServices_Cloud.GetSchoolByDistrictIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddTeacherChange", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.AddTeacherChangeResponse AddTeacherChange(BrataTix.Common.EcpServices_Cloud.AddTeacherChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendPhoneCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.SendPhoneCodeResponse SendPhoneCode(BrataTix.Common.EcpServices_Cloud.SendPhoneCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPhone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.EditPhoneResponse EditPhone(BrataTix.Common.EcpServices_Cloud.EditPhoneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddSendCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.AddSendCodeResponse AddSendCode(BrataTix.Common.EcpServices_Cloud.AddSendCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PhoneValid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.PhoneValidResponse PhoneValid(BrataTix.Common.EcpServices_Cloud.PhoneValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPassWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.EditPassWordResponse EditPassWord(BrataTix.Common.EcpServices_Cloud.EditPassWordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEmailCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.SendEmailCodeResponse SendEmailCode(BrataTix.Common.EcpServices_Cloud.SendEmailCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.EditEmailResponse EditEmail(BrataTix.Common.EcpServices_Cloud.EditEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserFaceUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.UserFaceUpdateResponse UserFaceUpdate(BrataTix.Common.EcpServices_Cloud.UserFaceUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnjoyList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.EnjoyListResponse EnjoyList(BrataTix.Common.EcpServices_Cloud.EnjoyListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.AddEnjoyResponse AddEnjoy(BrataTix.Common.EcpServices_Cloud.AddEnjoyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.GetEnjoyResponse GetEnjoy(BrataTix.Common.EcpServices_Cloud.GetEnjoyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.EditEnjoyResponse EditEnjoy(BrataTix.Common.EcpServices_Cloud.EditEnjoyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices_Cloud.DeleteEnjoyResponse DeleteEnjoy(BrataTix.Common.EcpServices_Cloud.DeleteEnjoyRequest request);
    }
}
