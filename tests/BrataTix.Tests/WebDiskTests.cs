/*
 * Tests the web disk end to end. Each test starts a WebDiskHost on a free port, with the test
 * folder as its storage, and talks to it through the generated SOAP client over a basic HTTP
 * binding. The List and Upload helpers replay the view model's calls: a paged GetAllFile request,
 * and a WebClient upload to the upload handler with the user, setting and parent folder in the
 * query string. Script points the static configuration and current user at this host, uploads an
 * executable shell script into a new folder, and returns the model for online edit. Dispose closes
 * the client, stops the host, clears the static user and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using BrataTix.Common.EcpWebDisk;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.Module.WebDisk.Interface;
using BrataTix.Module.WebDisk.ViewModel;
using BrataTix.Module.WebDisk.ZIP;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Practices.Prism.Events;
using WebDiskService;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>The web disk's calls, through its SOAP client and HTTP, against the web-disk service on a free port.</summary>
    public class WebDiskTests : IDisposable
    {
        /// <summary>
        /// This folder holds both the host's storage and the local files the tests create.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "webdisk-" + Guid.NewGuid().ToString("N"));
        private readonly string root;
        private readonly WebDiskHost host;
        private readonly WebSerWebDiskSoapClient client;

        public WebDiskTests()
        {
            int port = ServerCalls.FreePort();
            root = "http://127.0.0.1:" + port;
            host = WebDiskHost.Start(port, folder);
            client = new WebSerWebDiskSoapClient(new BasicHttpBinding(), new EndpointAddress(root + "/WebDisk.asmx"));
        }

        public void Dispose()
        {
            client.Close();
            host.Dispose();
            // The user is static, so it is cleared to keep "u1" from leaking into later tests.
            StaticVariables.User = null;
            Directory.Delete(folder, true);
        }

        /// <summary>As WebDiskViewModel.GetAllFiles asks for a folder's items.</summary>
        private DataTable List(string path)
        {
            // A page size of 999 on page 1 puts every item of these small folders on one page.
            Pager pager = new Pager { CurrectIndex = 1, PageSize = 999, PageNumer = 0, InputDataNumber = "00" };
            int count;
            // The total count is discarded, and the tests use "0" as the root folder's ID.
            return client.GetAllFile(ref pager, out count, path, "u1", "0", "");
        }

        /// <summary>As WebDiskViewModel.ThreadUploadMethod sends a file into a folder.</summary>
        private void Upload(string local, string parentId)
        {
            WebClient web = new WebClient();
            web.QueryString["userID"] = "u1";
            web.QueryString["settingName"] = "WebDisk";
            // Sending "0" puts the file at the root, as the upload test shows.
            web.QueryString["parentId"] = parentId;
            // UploadFile posts the local file as multipart form data.
            web.UploadFile(root + "/fileUploadApi.ashx", "POST", local);
        }

        /// <summary>
        /// A shell script on the disk in a new folder, and its local copy as online edit downloads it:
        /// under Mono opening a script runs it, so the file is its own program and edits itself or not.
        /// </summary>
        private OnlineEditModel Script(string local, string text)
        {
            System_Config.FileUploadFilePath = root + "/fileUploadApi.ashx";
            System_Config.EcpWebDiskURI = root + "/WebDisk.asmx";
            System_Config.FileViewPath = root;
            StaticVariables.User = new HQ_User { WebID = "u1" };
            File.WriteAllText(local, text);
            // The execute bit lets the script run when online edit opens it. WaitForExit ensures
            // chmod has finished first.
            Process.Start("chmod", "+x \"" + local + "\"").WaitForExit();
            string parent = client.CreateFolder("u1", "课件", "0").ID;
            Upload(local, parent);
            // The uploaded script is the only item in the new folder, so row 0 is the script.
            return new OnlineEditModel { ID = List(parent).Rows[0]["ID"].ToString(), fileName = Path.GetFileName(local), ParentID = parent };
        }

        [Fact]
        public void FoldersAreCreatedListedRenamedMovedAndRemoved()
        {
            WebDiskFile a = client.CreateFolder("u1", "新建文件夹", "0");
            WebDiskFile b = client.CreateFolder("u1", "b", "0");
            client.Rename(a.ID, "课件");
            Assert.Equal("课件", client.GetFile(a.ID).Name);
            DataTable list = List("0");
            // The listing comes back in creation order here: "b" follows the renamed folder.
            Assert.Equal(new[] { "课件", "b" }, list.Rows.Cast<DataRow>().Select(r => r["Name"]));
            // IsFolder comes back as text that bool.Parse reads.
            Assert.True(bool.Parse(list.Rows[0]["IsFolder"].ToString()));

            client.Move(b.ID, a.ID);
            Assert.Equal(1, List("0").Rows.Count);
            Assert.Equal("b", List(a.ID).Rows[0]["Name"]);

            // Removing a folder also removes its contents, so looking up the moved child returns
            // null.
            client.RemoveFile(a.ID);
            Assert.Equal(0, List("0").Rows.Count);
            Assert.Null(client.GetFile(b.ID));
        }

        [Fact]
        public void UploadedFileIsListedAndServedAtItsPath()
        {
            // The non-ASCII name must survive the upload and listing unchanged.
            string local = Path.Combine(folder, "讲义.txt");
            File.WriteAllText(local, "hello");
            Upload(local, "0");

            DataRow row = List("0").Rows[0];
            Assert.Equal("讲义.txt", row["Name"]);
            // FileType keeps the leading dot.
            Assert.Equal(".txt", row["FileType"]);
            // The view model prefixes FileViewPath (the service's address) to a relative FilePath.
            Assert.Equal("hello", new WebClient().DownloadString(root + row["FilePath"]));
            // UsedSize counts the 5 bytes of "hello".
            Assert.Equal(5, client.GetWebDiskUser("u1").UsedSize);
        }

        [Fact]
        public void OnlineEditPutsTheEditedFileInItsFolderInPlaceOfTheOld()
        {
            string local = Path.Combine(folder, "edit.sh");
            // When run, the script appends "edited" to itself through $0, so opening it changes
            // the file.
            OnlineEditModel model = Script(local, "#!/bin/sh\necho edited >> \"$0\"; exit\n");
            EventAggregator events = new EventAggregator();
            HQ_WebDiskFile refreshed = null;
            // The handler captures the file that the refresh event carries.
            events.GetEvent<OnlineRefreshFileEvent>().Subscribe(a => refreshed = (HQ_WebDiskFile)a);
            new OnlineEdit(events).Edit(model, local);

            DataRow row = List(model.ParentID).Rows.Cast<DataRow>().Single();
            // The folder holds one edit.sh whose ID is the refreshed one and differs from the
            // original, so the old file was replaced by a new upload, not added beside it.
            Assert.Equal(new[] { "edit.sh", refreshed.ID }, new[] { row["Name"], row["ID"] });
            Assert.NotEqual(model.ID, refreshed.ID);
            // The refreshed FilePath is downloaded as it is, without the root prefix that the
            // listing's path needs.
            Assert.EndsWith("edited\n", new WebClient().DownloadString(refreshed.FilePath));
        }

        [Fact]
        public void OnlineEditUploadsNothingWhenTheFileIsUnchanged()
        {
            string local = Path.Combine(folder, "keep.sh");
            // This script does nothing when run, so the file is unchanged and its original ID must
            // remain.
            OnlineEditModel model = Script(local, "#!/bin/sh\n");
            new OnlineEdit(new EventAggregator()).Edit(model, local);
            Assert.Equal(model.ID, List(model.ParentID).Rows.Cast<DataRow>().Single()["ID"]);
        }

        [Fact]
        public void ZipPackageIsListedAsATree()
        {
            string zip = Path.Combine(folder, "a.zip");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)))
            {
                // There are no directory entries, and the folders exist only in the entry names.
                foreach (string name in new[] { "readme.txt", "docs/a.docx", "docs/img/b.png" })
                {
                    stream.PutNextEntry(new ZipEntry(name));
                    stream.WriteByte(1);
                }
            }
            List<FileModel> list = new zipClass().List(zip);
            // The top level holds only readme.txt and the docs folder derived from the paths, and
            // folders get an empty Type.
            Assert.Equal(new[] { "readme.txt", "docs" }, list.Select(a => a.Name));
            Assert.Equal(new[] { ".txt", "" }, list.Select(a => a.Type));
            // A child's ID is its full path inside the archive, with no trailing slash for the
            // docs/img folder.
            Assert.Equal(new[] { "docs/a.docx", "docs/img" }, list[1].Children.Select(a => a.ID));
            Assert.Equal(".png", list[1].Children[1].Children.Single().Type);
        }
    }
}
