namespace BrataTix.Common.EcpWebDisk {
    using System.Data;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://pan.disk-east.example/", ConfigurationName="EcpWebDisk.WebSerWebDiskSoap")]
    public interface WebSerWebDiskSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/CreateWebFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateWebFolder(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetWebDiskUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskUser GetWebDiskUser(string userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/CreateFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile CreateFolder(string userName, string FolderName, string parentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/CreateFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile CreateFile(WebDiskFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetAllFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAllFile(ref Pager pager, out int reCount, string path, string userID, string FileType, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetAllFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAllFolder(ref Pager pager, out int reCount, string path, string userID, string MoveID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile GetFile(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/RemoveFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveFile(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/Move", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Move(string ID, string ParentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/Rename", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Rename(string ID, string Name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/IsCollection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int IsCollection(string ID, string isCollection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetFDFSByte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFDFSByteResponse GetFDFSByte(GetFDFSByteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/FindBlackBoardFatherFileName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string FindBlackBoardFatherFileName(string UserName, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/FindParentBlackBoard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindParentBlackBoard(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/FindSonBlackBoard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindSonBlackBoard(string UserID, string ParentID, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/FindBlackBoardFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindBlackBoardFile(string UserID, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/CS_RemoveFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int CS_RemoveFile(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/IsSameName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsSameName(string UserName, string FileName, string ParentID, string FileID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetIsfFilePath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetIsfFilePath(string JpgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/GetJpgFilePath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetJpgFilePath(string IsfID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/CreateType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFileType CreateType(WebDiskFileType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/UpdateType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFileType UpdateType(WebDiskFileType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/RemoveType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveType(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/getFileType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable getFileType();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/getFolderPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getFolderPath(string ParentID, string StrPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/addDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool addDynamic(Dynamic dynamic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/delDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int delDynamic(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-east.example/ExistFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ExistFile(string filePath);
    }
}
