namespace BrataTix.Common.OrganizationServer {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OrganizationServer.OrganizationServiceSoap")]
    public interface OrganizationServiceSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (OrganizationLogin) of
        // message OrganizationLoginRequest does not match the default value (OrganizationLogin)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OrganizationLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        OrganizationLoginResponse OrganizationLogin(OrganizationLoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (OrganizationRegister) of
        // message OrganizationRegisterRequest does not match the default value (OrganizationRegister)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OrganizationRegister", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        OrganizationRegisterResponse OrganizationRegister(OrganizationRegisterRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EditPassWord) of
        // message EditPassWordRequest does not match the default value (EditPassWord)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPassWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EditPassWordResponse EditPassWord(EditPassWordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdatePassWord) of
        // message UpdatePassWordRequest does not match the default value (UpdatePassWord)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdatePassWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdatePassWordResponse UpdatePassWord(UpdatePassWordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAppOrder) of
        // message GetAppOrderRequest does not match the default value (GetAppOrder)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAppOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAppOrderResponse GetAppOrder(GetAppOrderRequest request);
    }
}
