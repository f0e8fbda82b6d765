// Stand-in for the web-disk SOAP service WebSerWebDiskSoap (the contract in BrataTix.Common.EcpWebDisk)
// that the web disk (010) and the screen capture (005) call. Only the operations they call work; the
// others say so. Folders and files are kept for real in a data folder: the listing in index.xml, the
// contents of uploaded files in files/ (see WebDiskHost); a file's FilePath is "/files/ID.ext".
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using BrataTix.Common.EcpWebDisk;

namespace WebDiskService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class WebDiskStore : WebSerWebDiskSoap
    {
        /// <summary>Every user's space, in bytes.</summary>
        private const long WebDiskSize = 1L << 30;

        private readonly string folder;
        private readonly DataTable table = new DataTable("WebDiskFile");

        public WebDiskStore(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(Path.Combine(folder, "files"));
            if (File.Exists(IndexPath))
            {
                table.ReadXml(IndexPath);
                return;
            }
            foreach (string name in new[] { "ID", "UserID", "Name", "ParentID", "FilePath", "FileType" })
                table.Columns.Add(name, typeof(string));
            table.Columns.Add("IsFolder", typeof(bool));
            table.Columns.Add("IsCollection", typeof(bool));
            table.Columns.Add("DateTime", typeof(DateTime));
            table.Columns.Add("FileSize", typeof(int));
        }

        private string IndexPath { get { return Path.Combine(folder, "index.xml"); } }

        /// <summary>The local path of a stored file path such as "/files/ID.ext", or null outside the data folder.</summary>
        public string LocalPath(string filePath)
        {
            string root = Path.GetFullPath(folder) + Path.DirectorySeparatorChar;
            string path = Path.GetFullPath(Path.Combine(folder, filePath.TrimStart('/')));
            return path.StartsWith(root) ? path : null;
        }

        /// <summary>Adds an item under parentID ("0" is the user's root) and saves the listing.</summary>
        public DataRow Add(string userID, string name, string parentID, bool isFolder, string filePath, int fileSize, string id = null)
        {
            lock (table)
            {
                DataRow row = table.Rows.Add(id ?? Guid.NewGuid().ToString("N"), userID, name, string.IsNullOrEmpty(parentID) ? "0" : parentID,
                    filePath, isFolder ? "" : Path.GetExtension(name).ToLower(), isFolder, false, DateTime.Now, fileSize);
                Save();
                return row;
            }
        }

        private void Save()
        {
            table.WriteXml(IndexPath, XmlWriteMode.WriteSchema);
        }

        private DataRow Find(string id)
        {
            return table.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["ID"] == id);
        }

        private static WebDiskFile ToFile(DataRow row)
        {
            return row == null ? null : new WebDiskFile { ID = (string)row["ID"], ParentID = (string)row["ParentID"], Name = (string)row["Name"] };
        }

        /// <summary>The user's root "0" needs no record.</summary>
        public void CreateWebFolder(string userName)
        {
        }

        public WebDiskUser GetWebDiskUser(string userID)
        {
            lock (table)
            {
                long used = table.Rows.Cast<DataRow>().Where(r => (string)r["UserID"] == userID).Sum(r => (long)(int)r["FileSize"]);
                return new WebDiskUser { ID = userID, UserID = userID, UserName = userID, WebDiskSize = WebDiskSize, UsedSize = used, DateTime = DateTime.Now };
            }
        }

        public WebDiskFile CreateFolder(string userName, string FolderName, string parentID)
        {
            return ToFile(Add(userName, FolderName, parentID, true, "", 0));
        }

        /// <summary>One page of the user's items under path whose names contain FileName.</summary>
        public DataTable GetAllFile(ref Pager pager, out int reCount, string path, string userID, string FileType, string FileName)
        {
            lock (table)
            {
                List<DataRow> rows = table.Rows.Cast<DataRow>().Where(r => (string)r["ParentID"] == path && (string)r["UserID"] == userID
                    && ((string)r["Name"]).Contains(FileName ?? "")).ToList();
                reCount = rows.Count;
                DataTable result = table.Clone();
                int size = pager != null && pager.PageSize > 0 ? pager.PageSize : Math.Max(rows.Count, 1);
                int index = pager != null && pager.CurrectIndex > 0 ? pager.CurrectIndex : 1;
                foreach (DataRow row in rows.Skip((index - 1) * size).Take(size))
                    result.ImportRow(row);
                if (pager != null)
                    pager.PageNumer = (rows.Count + size - 1) / size;
                return result;
            }
        }

        public WebDiskFile GetFile(string ID)
        {
            lock (table)
                return ToFile(Find(ID));
        }

        /// <summary>Removes the item, everything inside it, and the stored contents.</summary>
        public void RemoveFile(string ID)
        {
            lock (table)
            {
                DataRow row = Find(ID);
                if (row == null)
                    return;
                foreach (DataRow child in table.Rows.Cast<DataRow>().Where(r => (string)r["ParentID"] == ID).ToList())
                    RemoveFile((string)child["ID"]);
                string path = LocalPath((string)row["FilePath"]);
                if (!(bool)row["IsFolder"] && path != null && File.Exists(path))
                    File.Delete(path);
                table.Rows.Remove(row);
                Save();
            }
        }

        public int Move(string ID, string ParentID)
        {
            return Update(ID, "ParentID", ParentID);
        }

        public int Rename(string ID, string Name)
        {
            return Update(ID, "Name", Name);
        }

        private int Update(string id, string column, string value)
        {
            lock (table)
            {
                DataRow row = Find(id);
                if (row == null)
                    return 0;
                row[column] = value;
                Save();
                return 1;
            }
        }

        public GetFDFSByteResponse GetFDFSByte(GetFDFSByteRequest request)
        {
            string path = LocalPath(request.filePath);
            return new GetFDFSByteResponse { GetFDFSByteResult = path != null && File.Exists(path) ? File.ReadAllBytes(path) : null };
        }

        // Called by no part of the program.
        public WebDiskFile CreateFile(WebDiskFile file) { throw NotCalled(); }
        public DataTable GetAllFolder(ref Pager pager, out int reCount, string path, string userID, string MoveID) { throw NotCalled(); }
        public int IsCollection(string ID, string isCollection) { throw NotCalled(); }
        public string FindBlackBoardFatherFileName(string UserName, string FileName) { throw NotCalled(); }
        public DataTable FindParentBlackBoard(string UserID) { throw NotCalled(); }
        public DataTable FindSonBlackBoard(string UserID, string ParentID, string FileName) { throw NotCalled(); }
        public DataTable FindBlackBoardFile(string UserID, string FileName) { throw NotCalled(); }
        public int CS_RemoveFile(string id) { throw NotCalled(); }
        public bool IsSameName(string UserName, string FileName, string ParentID, string FileID) { throw NotCalled(); }
        public string GetIsfFilePath(string JpgID) { throw NotCalled(); }
        public string GetJpgFilePath(string IsfID) { throw NotCalled(); }
        public WebDiskFileType CreateType(WebDiskFileType type) { throw NotCalled(); }
        public WebDiskFileType UpdateType(WebDiskFileType type) { throw NotCalled(); }
        public void RemoveType(string ID) { throw NotCalled(); }
        public DataTable getFileType() { throw NotCalled(); }
        public string getFolderPath(string ParentID, string StrPath) { throw NotCalled(); }
        public bool addDynamic(Dynamic dynamic) { throw NotCalled(); }
        public int delDynamic(string Id) { throw NotCalled(); }
        public bool ExistFile(string filePath) { throw NotCalled(); }

        private static Exception NotCalled()
        {
            return new NotSupportedException("The web-disk stand-in offers only the operations the program calls.");
        }
    }
}
