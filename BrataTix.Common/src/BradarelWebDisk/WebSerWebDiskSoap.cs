namespace BrataTix.Common.BradarelWebDisk {
    using System.Data;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BradarelWebDisk.WebSerWebDiskSoap")]
    public interface WebSerWebDiskSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateWebFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateWebFolder(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWebDiskUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskUser GetWebDiskUser(string userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile CreateFolder(string userName, string FolderName, string parentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile CreateFile(WebDiskFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAllFile(ref Pager pager, out int reCount, string path, string userID, string FileType, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAllFolder(ref Pager pager, out int reCount, string path, string userID, string MoveID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile GetFile(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RemoveFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveFile(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Move", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Move(string ID, string ParentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Rename", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Rename(string ID, string Name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsCollection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int IsCollection(string ID, string isCollection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFDFSByte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFDFSByteResponse GetFDFSByte(GetFDFSByteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FindBlackBoardFatherFileName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string FindBlackBoardFatherFileName(string UserName, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FindParentBlackBoard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindParentBlackBoard(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FindSonBlackBoard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindSonBlackBoard(string UserID, string ParentID, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FindBlackBoardFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindBlackBoardFile(string UserID, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CS_RemoveFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int CS_RemoveFile(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsSameName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsSameName(string UserName, string FileName, string ParentID, string FileID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFileType CreateType(WebDiskFileType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFileType UpdateType(WebDiskFileType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RemoveType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveType(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getFileType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable getFileType();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getFolderPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getFolderPath(string ParentID, string StrPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/addDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool addDynamic(Dynamic dynamic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/delDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int delDynamic(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExistFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ExistFile(string filePath);
    }
}
