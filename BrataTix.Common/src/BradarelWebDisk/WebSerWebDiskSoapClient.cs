namespace BrataTix.Common.BradarelWebDisk {
    using System.Data;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebSerWebDiskSoapClient : System.ServiceModel.ClientBase<BrataTix.Common.BradarelWebDisk.WebSerWebDiskSoap>, BrataTix.Common.BradarelWebDisk.WebSerWebDiskSoap {
        
        public WebSerWebDiskSoapClient() {
        }
        
        public WebSerWebDiskSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebSerWebDiskSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void CreateWebFolder(string userName) {
            base.Channel.CreateWebFolder(userName);
        }
        
        public BrataTix.Common.BradarelWebDisk.WebDiskUser GetWebDiskUser(string userID) {
            return base.Channel.GetWebDiskUser(userID);
        }
        
        public BrataTix.Common.BradarelWebDisk.WebDiskFile CreateFolder(string userName, string FolderName, string parentID) {
            return base.Channel.CreateFolder(userName, FolderName, parentID);
        }
        
        public BrataTix.Common.BradarelWebDisk.WebDiskFile CreateFile(BrataTix.Common.BradarelWebDisk.WebDiskFile file) {
            return base.Channel.CreateFile(file);
        }
        
        public System.Data.DataTable GetAllFile(ref BrataTix.Common.BradarelWebDisk.Pager pager, out int reCount, string path, string userID, string FileType, string FileName) {
            return base.Channel.GetAllFile(ref pager, out reCount, path, userID, FileType, FileName);
        }
        
        public System.Data.DataTable GetAllFolder(ref BrataTix.Common.BradarelWebDisk.Pager pager, out int reCount, string path, string userID, string MoveID) {
            return base.Channel.GetAllFolder(ref pager, out reCount, path, userID, MoveID);
        }
        
        public BrataTix.Common.BradarelWebDisk.WebDiskFile GetFile(string ID) {
            return base.Channel.GetFile(ID);
        }
        
        public void RemoveFile(string ID) {
            base.Channel.RemoveFile(ID);
        }
        
        public int Move(string ID, string ParentID) {
            return base.Channel.Move(ID, ParentID);
        }
        
        public int Rename(string ID, string Name) {
            return base.Channel.Rename(ID, Name);
        }
        
        public int IsCollection(string ID, string isCollection) {
            return base.Channel.IsCollection(ID, isCollection);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrataTix.Common.BradarelWebDisk.GetFDFSByteResponse BrataTix.Common.BradarelWebDisk.WebSerWebDiskSoap.GetFDFSByte(BrataTix.Common.BradarelWebDisk.GetFDFSByteRequest request) {
            return base.Channel.GetFDFSByte(request);
        }
        
        public byte[] GetFDFSByte(string filePath) {
            BrataTix.Common.BradarelWebDisk.GetFDFSByteRequest inValue = new BrataTix.Common.BradarelWebDisk.GetFDFSByteRequest();
            inValue.filePath = filePath;
            BrataTix.Common.BradarelWebDisk.GetFDFSByteResponse retVal = ((BrataTix.Common.BradarelWebDisk.WebSerWebDiskSoap)(this)).GetFDFSByte(inValue);
            return retVal.GetFDFSByteResult;
        }
        
        public string FindBlackBoardFatherFileName(string UserName, string FileName) {
            return base.Channel.FindBlackBoardFatherFileName(UserName, FileName);
        }
        
        public System.Data.DataTable FindParentBlackBoard(string UserID) {
            return base.Channel.FindParentBlackBoard(UserID);
        }
        
        public System.Data.DataTable FindSonBlackBoard(string UserID, string ParentID, string FileName) {
            return base.Channel.FindSonBlackBoard(UserID, ParentID, FileName);
        }
        
        public System.Data.DataTable FindBlackBoardFile(string UserID, string FileName) {
            return base.Channel.FindBlackBoardFile(UserID, FileName);
        }
        
        public int CS_RemoveFile(string id) {
            return base.Channel.CS_RemoveFile(id);
        }
        
        public bool IsSameName(string UserName, string FileName, string ParentID, string FileID) {
            return base.Channel.IsSameName(UserName, FileName, ParentID, FileID);
        }
        
        public BrataTix.Common.BradarelWebDisk.WebDiskFileType CreateType(BrataTix.Common.BradarelWebDisk.WebDiskFileType type) {
            return base.Channel.CreateType(type);
        }
        
        public BrataTix.Common.BradarelWebDisk.WebDiskFileType UpdateType(BrataTix.Common.BradarelWebDisk.WebDiskFileType type) {
            return base.Channel.UpdateType(type);
        }
        
        public void RemoveType(string ID) {
            base.Channel.RemoveType(ID);
        }
        
        public System.Data.DataTable getFileType() {
            return base.Channel.getFileType();
        }
        
        public string getFolderPath(string ParentID, string StrPath) {
            return base.Channel.getFolderPath(ParentID, StrPath);
        }
        
        public bool addDynamic(BrataTix.Common.BradarelWebDisk.Dynamic dynamic) {
            return base.Channel.addDynamic(dynamic);
        }
        
        public int delDynamic(string Id) {
            return base.Channel.delDynamic(Id);
        }
        
        public string ExistFile(string filePath) {
            return base.Channel.ExistFile(filePath);
        }
    }
}
