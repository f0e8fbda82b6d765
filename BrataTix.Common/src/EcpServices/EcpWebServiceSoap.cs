namespace BrataTix.Common.EcpServices {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EcpServices.EcpWebServiceSoap")]
    public interface EcpWebServiceSoap {
        
        // CODEGEN: Generating message contract since the operation GetDistUserLogin is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistUserLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetDistUserLoginResponse GetDistUserLogin(BrataTix.Common.EcpServices.GetDistUserLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistUserBase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetDistUserBaseResponse GetDistUserBase(BrataTix.Common.EcpServices.GetDistUserBaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistUserMore", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetDistUserMoreResponse GetDistUserMore(BrataTix.Common.EcpServices.GetDistUserMoreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetUserLoginResponse GetUserLogin(BrataTix.Common.EcpServices.GetUserLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserBaseInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetUserBaseInfoResponse GetUserBaseInfo(BrataTix.Common.EcpServices.GetUserBaseInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserMoreInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetUserMoreInfoResponse GetUserMoreInfo(BrataTix.Common.EcpServices.GetUserMoreInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRecourseRelationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetRecourseRelationListResponse GetRecourseRelationList(BrataTix.Common.EcpServices.GetRecourseRelationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChapter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetChapterResponse GetChapter(BrataTix.Common.EcpServices.GetChapterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShareLessonToDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.ShareLessonToDynamicResponse ShareLessonToDynamic(BrataTix.Common.EcpServices.ShareLessonToDynamicRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShareLessonToFrend", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.ShareLessonToFrendResponse ShareLessonToFrend(BrataTix.Common.EcpServices.ShareLessonToFrendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetLessonDataResponse GetLessonData(BrataTix.Common.EcpServices.GetLessonDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonClassList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetLessonClassListResponse GetLessonClassList(BrataTix.Common.EcpServices.GetLessonClassListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetLessonDetailResponse GetLessonDetail(BrataTix.Common.EcpServices.GetLessonDetailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetLessonIsSend", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.SetLessonIsSendResponse SetLessonIsSend(BrataTix.Common.EcpServices.SetLessonIsSendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonDay", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetLessonDayResponse GetLessonDay(BrataTix.Common.EcpServices.GetLessonDayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddLessonInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.AddLessonInfoResponse AddLessonInfo(BrataTix.Common.EcpServices.AddLessonInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLessonRecourse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetLessonRecourseResponse GetLessonRecourse(BrataTix.Common.EcpServices.GetLessonRecourseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBaseDataClass", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetBaseDataClassResponse GetBaseDataClass(BrataTix.Common.EcpServices.GetBaseDataClassRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTeacherByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetTeacherByUserIDResponse GetTeacherByUserID(BrataTix.Common.EcpServices.GetTeacherByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSchoolByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetSchoolByIDResponse GetSchoolByID(BrataTix.Common.EcpServices.GetSchoolByIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetUserByUserIDResponse GetUserByUserID(BrataTix.Common.EcpServices.GetUserByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.EditUserResponse EditUser(BrataTix.Common.EcpServices.EditUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTeacherChangeByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetTeacherChangeByUserIDResponse GetTeacherChangeByUserID(BrataTix.Common.EcpServices.GetTeacherChangeByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPhase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetPhaseResponse GetPhase(BrataTix.Common.EcpServices.GetPhaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStudentByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetStudentByUserIDResponse GetStudentByUserID(BrataTix.Common.EcpServices.GetStudentByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetClassesList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetClassesListResponse GetClassesList(BrataTix.Common.EcpServices.GetClassesListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetManagementByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetManagementByUserIDResponse GetManagementByUserID(BrataTix.Common.EcpServices.GetManagementByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSchoolByUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetSchoolByUserIDResponse GetSchoolByUserID(BrataTix.Common.EcpServices.GetSchoolByUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetNationResponse GetNation(BrataTix.Common.EcpServices.GetNationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStuct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetStuctResponse GetStuct(BrataTix.Common.EcpServices.GetStuctRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistrictChild", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetDistrictChildResponse GetDistrictChild(BrataTix.Common.EcpServices.GetDistrictChildRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSchoolByDistrictID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetSchoolByDistrictIDResponse GetSchoolByDistrictID(BrataTix.Common.EcpServices.GetSchoolByDistrictIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddTeacherChange", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.AddTeacherChangeResponse AddTeacherChange(BrataTix.Common.EcpServices.AddTeacherChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendPhoneCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.SendPhoneCodeResponse SendPhoneCode(BrataTix.Common.EcpServices.SendPhoneCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPhone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.EditPhoneResponse EditPhone(BrataTix.Common.EcpServices.EditPhoneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddSendCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.AddSendCodeResponse AddSendCode(BrataTix.Common.EcpServices.AddSendCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PhoneValid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.PhoneValidResponse PhoneValid(BrataTix.Common.EcpServices.PhoneValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPassWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.EditPassWordResponse EditPassWord(BrataTix.Common.EcpServices.EditPassWordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEmailCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.SendEmailCodeResponse SendEmailCode(BrataTix.Common.EcpServices.SendEmailCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.EditEmailResponse EditEmail(BrataTix.Common.EcpServices.EditEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserFaceUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.UserFaceUpdateResponse UserFaceUpdate(BrataTix.Common.EcpServices.UserFaceUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnjoyList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.EnjoyListResponse EnjoyList(BrataTix.Common.EcpServices.EnjoyListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.AddEnjoyResponse AddEnjoy(BrataTix.Common.EcpServices.AddEnjoyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.GetEnjoyResponse GetEnjoy(BrataTix.Common.EcpServices.GetEnjoyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.EditEnjoyResponse EditEnjoy(BrataTix.Common.EcpServices.EditEnjoyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteEnjoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrataTix.Common.EcpServices.DeleteEnjoyResponse DeleteEnjoy(BrataTix.Common.EcpServices.DeleteEnjoyRequest request);
    }
}
