namespace BrataTix.Common.OrganizationServer {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OrganizationServiceSoapClient : System.ServiceModel.ClientBase<BrataTix.Common.OrganizationServer.OrganizationServiceSoap>, BrataTix.Common.OrganizationServer.OrganizationServiceSoap {
        
        public OrganizationServiceSoapClient() {
        }
        
        public OrganizationServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrataTix.Common.OrganizationServer.OrganizationLoginResponse BrataTix.Common.OrganizationServer.OrganizationServiceSoap.OrganizationLogin(BrataTix.Common.OrganizationServer.OrganizationLoginRequest request) {
            return base.Channel.OrganizationLogin(request);
        }
        
        public string OrganizationLogin(BrataTix.Common.OrganizationServer.HQSoapHeader HQSoapHeader, string userCode, string passWord) {
            BrataTix.Common.OrganizationServer.OrganizationLoginRequest inValue = new BrataTix.Common.OrganizationServer.OrganizationLoginRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userCode = userCode;
            inValue.passWord = passWord;
            BrataTix.Common.OrganizationServer.OrganizationLoginResponse retVal = ((BrataTix.Common.OrganizationServer.OrganizationServiceSoap)(this)).OrganizationLogin(inValue);
            return retVal.OrganizationLoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrataTix.Common.OrganizationServer.OrganizationRegisterResponse BrataTix.Common.OrganizationServer.OrganizationServiceSoap.OrganizationRegister(BrataTix.Common.OrganizationServer.OrganizationRegisterRequest request) {
            return base.Channel.OrganizationRegister(request);
        }
        
        public string OrganizationRegister(BrataTix.Common.OrganizationServer.HQSoapHeader HQSoapHeader, string organizationKey, string truthName, string userCode, string passWord, string gender, string email, string telephone, string reserved1, string reserved2, string reserved3, string reserved4, string reserved5, string reserved6, string reserved7, string reserved8, string reserved9, string reserved10, string reserved11, string reserved12) {
            BrataTix.Common.OrganizationServer.OrganizationRegisterRequest inValue = new BrataTix.Common.OrganizationServer.OrganizationRegisterRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.organizationKey = organizationKey;
            inValue.truthName = truthName;
            inValue.userCode = userCode;
            inValue.passWord = passWord;
            inValue.gender = gender;
            inValue.email = email;
            inValue.telephone = telephone;
            inValue.reserved1 = reserved1;
            inValue.reserved2 = reserved2;
            inValue.reserved3 = reserved3;
            inValue.reserved4 = reserved4;
            inValue.reserved5 = reserved5;
            inValue.reserved6 = reserved6;
            inValue.reserved7 = reserved7;
            inValue.reserved8 = reserved8;
            inValue.reserved9 = reserved9;
            inValue.reserved10 = reserved10;
            inValue.reserved11 = reserved11;
            inValue.reserved12 = reserved12;
            BrataTix.Common.OrganizationServer.OrganizationRegisterResponse retVal = ((BrataTix.Common.OrganizationServer.OrganizationServiceSoap)(this)).OrganizationRegister(inValue);
            return retVal.OrganizationRegisterResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrataTix.Common.OrganizationServer.EditPassWordResponse BrataTix.Common.OrganizationServer.OrganizationServiceSoap.EditPassWord(BrataTix.Common.OrganizationServer.EditPassWordRequest request) {
            return base.Channel.EditPassWord(request);
        }
        
        public string EditPassWord(BrataTix.Common.OrganizationServer.HQSoapHeader HQSoapHeader, string oldPassWord, string newPassWord, string userCode) {
            BrataTix.Common.OrganizationServer.EditPassWordRequest inValue = new BrataTix.Common.OrganizationServer.EditPassWordRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.oldPassWord = oldPassWord;
            inValue.newPassWord = newPassWord;
            inValue.userCode = userCode;
            BrataTix.Common.OrganizationServer.EditPassWordResponse retVal = ((BrataTix.Common.OrganizationServer.OrganizationServiceSoap)(this)).EditPassWord(inValue);
            return retVal.EditPassWordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrataTix.Common.OrganizationServer.UpdatePassWordResponse BrataTix.Common.OrganizationServer.OrganizationServiceSoap.UpdatePassWord(BrataTix.Common.OrganizationServer.UpdatePassWordRequest request) {
            return base.Channel.UpdatePassWord(request);
        }
        
        public string UpdatePassWord(BrataTix.Common.OrganizationServer.HQSoapHeader HQSoapHeader, string oldPassWord, string newPassWord, string userCode) {
            BrataTix.Common.OrganizationServer.UpdatePassWordRequest inValue = new BrataTix.Common.OrganizationServer.UpdatePassWordRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.oldPassWord = oldPassWord;
            inValue.newPassWord = newPassWord;
            inValue.userCode = userCode;
            BrataTix.Common.OrganizationServer.UpdatePassWordResponse retVal = ((BrataTix.Common.OrganizationServer.OrganizationServiceSoap)(this)).UpdatePassWord(inValue);
            return retVal.UpdatePassWordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrataTix.Common.OrganizationServer.GetAppOrderResponse BrataTix.Common.OrganizationServer.OrganizationServiceSoap.GetAppOrder(BrataTix.Common.OrganizationServer.GetAppOrderRequest request) {
            return base.Channel.GetAppOrder(request);
        }
        
        public string GetAppOrder(BrataTix.Common.OrganizationServer.HQSoapHeader HQSoapHeader, string userID) {
            BrataTix.Common.OrganizationServer.GetAppOrderRequest inValue = new BrataTix.Common.OrganizationServer.GetAppOrderRequest();
            inValue.HQSoapHeader = HQSoapHeader;
            inValue.userID = userID;
            BrataTix.Common.OrganizationServer.GetAppOrderResponse retVal = ((BrataTix.Common.OrganizationServer.OrganizationServiceSoap)(this)).GetAppOrder(inValue);
            return retVal.GetAppOrderResult;
        }
    }
}
