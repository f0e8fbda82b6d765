namespace BrataTix.Common.RallarenWebDisk {
    using System.Data;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://pan.disk-west.example/", ConfigurationName="RallarenWebDisk.WebSerWebDiskSoap")]
    public interface WebSerWebDiskSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/CreateWebFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateWebFolder(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/GetWebDiskUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskUser GetWebDiskUser(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/CreateFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile CreateFolder(string userName, string FolderName, string parentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/CreateFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile CreateFile(WebDiskFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/GetAllFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAllFile(ref Pager pager, out int reCount, string path, string userID, string FileType, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/GetAllFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAllFolder(ref Pager pager, out int reCount, string path, string userID, string MoveID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/GetFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFile GetFile(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/RemoveFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveFile(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/Move", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Move(string ID, string ParentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/Rename", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Rename(string ID, string Name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/IsCollection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int IsCollection(string ID, string isCollection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/GetFDFSByte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFDFSByteResponse GetFDFSByte(GetFDFSByteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/FindBlackBoardFatherFileName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string FindBlackBoardFatherFileName(string UserName, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/FindParentBlackBoard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindParentBlackBoard(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/FindSonBlackBoard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindSonBlackBoard(string UserID, string ParentID, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/FindBlackBoardFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable FindBlackBoardFile(string UserID, string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/CS_RemoveFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int CS_RemoveFile(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/IsSameName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsSameName(string UserName, string FileName, string ParentID, string FileID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/CreateType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFileType CreateType(WebDiskFileType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/UpdateType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebDiskFileType UpdateType(WebDiskFileType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/RemoveType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveType(string ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/getFileType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable getFileType();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/getFolderPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getFolderPath(string ParentID, string StrPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/addDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool addDynamic(Dynamic dynamic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/delDynamic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int delDynamic(string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pan.disk-west.example/ExistFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ExistFile(string filePath);
    }
}
