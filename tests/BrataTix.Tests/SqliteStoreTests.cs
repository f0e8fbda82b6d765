/*
 * Tests the three local SQLite stores (user logins, per-user app list, chat history) against real
 * database files. The constructor points SqLiteDbHelper's static current and history paths into a
 * fresh temporary folder, so each test starts on empty files, and Dispose releases the files and
 * deletes the folder. Because those paths are static, shared state, test parallelization is turned
 * off for the assembly. Two tests first run a store's initialization against the history file to
 * stand in for the previous version's database, then switch back to the current file.
 */
using System;
using System.IO;
using System.Linq;
using BrataTix.Common.BLL;
using BrataTix.Common.Model;
using BrataTix.Common.Model.Enums;
using BrataTix.Common.SQLite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrataTix.Tests
{
    /// <summary>The three local stores on a real SQLite file, as the program uses them.</summary>
    public class SqliteStoreTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the "N" GUID format gives a 32-hex-digit
        /// name without dashes, so every test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bratatix-" + Guid.NewGuid().ToString("N"));

        public SqliteStoreTests()
        {
            Directory.CreateDirectory(folder);
            // These paths are static and outlive the test, so they must be reset on every
            // construction.
            SqLiteDbHelper.DbPath = Path.Combine(folder, "current.db");
            SqLiteDbHelper.HistoryDbPath = Path.Combine(folder, "history.db");
        }

        public void Dispose()
        {
            // Pooled connections and unfinalized readers keep the files open. Clearing the pools
            // and running finalizers releases them so the folder can be deleted, and any
            // IOException left after that is swallowed so cleanup cannot fail a test.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private static HQ_User User(string id, string name, string password)
        {
            // RealName is the upper-cased name, and the remember and auto-login flags are the
            // strings "1" and "0".
            return new HQ_User { WebID = id, UserName = name, RealName = name.ToUpper(), PassWord = password, IsRemmber = "1", IsAutoLogin = "0" };
        }

        [Fact]
        public void RememberedLoginsAreStoredUpdatedAndDeleted()
        {
            BLL_HQ_User.Initialization();
            BLL_HQ_User.InsertUserInfo(User("1", "anna", "pw1"));
            BLL_HQ_User.InsertUserInfo(User("2", "ben", "pw2"));
            // Logging in again with the same user, its code typed in another case, updates its row.
            BLL_HQ_User.InsertUserInfo(User("1", "Anna", "pw1-new"));

            var logins = BLL_HQ_User.GetLoginRecord();
            // Two rows rather than three show that the third insert updated user 1.
            Assert.Equal(2, logins.Count);
            Assert.Equal("pw1-new", logins.Single(u => u.WebID == "1").PassWord);
            // The stored name stays the lower-case "anna" from the first insert, not "Anna" from
            // the second.
            Assert.Equal("anna", BLL_HQ_User.GetLastLoginInfo().UserName);
            // The file does not hold the remembered passwords as typed.
            using (var dr = SqLiteDbHelper.ExecuteReader("select PassWord from HQCS_UserNew"))
                while (dr.Read())
                    Assert.DoesNotContain(dr["PassWord"].ToString(), new[] { "pw1-new", "pw2" });

            var ben = logins.Single(u => u.WebID == "2");
            // The name is changed to "Ben" here, yet the delete below still removes exactly one
            // row.
            ben.UserName = "Ben";
            ben.BackgroundPicture = 6;
            BLL_HQ_User.UpdateUserTheme(ben);
            Assert.Equal(6, BLL_HQ_User.GetLoginRecord().Single(u => u.WebID == "2").BackgroundPicture);

            Assert.Equal(1, BLL_HQ_User.DeleteUser(ben));
            Assert.Equal(new[] { "1" }, BLL_HQ_User.GetLoginRecord().Select(u => u.WebID));
        }

        [Fact]
        public void UserTableIsCreatedEvenWhenThePreviousVersionHasOne()
        {
            // Initializing against the history file gives the previous version's database its own
            // user table.
            var current = SqLiteDbHelper.DbPath;
            SqLiteDbHelper.DbPath = SqLiteDbHelper.HistoryDbPath;
            BLL_HQ_User.Initialization();
            SqLiteDbHelper.DbPath = current;

            // The current file must still get its table, and the single insert reads back as one
            // row.
            BLL_HQ_User.Initialization();
            BLL_HQ_User.InsertUserInfo(User("7", "cara", "pw"));
            Assert.Single(BLL_HQ_User.GetLoginRecord());
        }

        [Fact]
        public void AppListIsKeptPerUser()
        {
            // Unlike the static user store, the app store is used through instances.
            var store = new BLL_HQ_App();
            store.Initialization();
            // Remark is null here and reads back as an empty string.
            store.InsertApp(new App { AppID = "a1", Name = "Maths", Picurl = "m.png", UserName = "anna", Score = 4.5m, Remark = null });
            store.InsertApp(new App { AppID = "a2", Name = "Music", Picurl = "u.png", UserName = "anna", Score = 3m });
            store.InsertApp(new App { AppID = "b1", Name = "Art", Picurl = "a.png", UserName = "ben", Score = 1m });

            var anna = store.GetListApp("anna");
            // The IDs are sorted because the order of the read is not asserted.
            Assert.Equal(new[] { "a1", "a2" }, anna.Select(a => a.AppID).OrderBy(x => x));
            var maths = anna.Single(a => a.AppID == "a1");
            Assert.Equal(4.5m, maths.Score);
            Assert.Equal(string.Empty, maths.Remark);

            maths.Name = "Mathematics";
            store.UpdateApp(maths);
            Assert.Equal("Mathematics", store.GetListApp("anna").Single(a => a.AppID == "a1").Name);
            // The update changed the row in place, so the count stays at 2.
            Assert.Equal(2, store.GetListApp("anna").Count);

            Assert.Equal(1, store.DeleteApp(store.GetListApp("anna").Single(a => a.AppID == "a2")));
            // Only a1 is left for anna, so deleting all of her apps reports 1, and ben's row is
            // untouched.
            Assert.Equal(1, store.DeleteAllApp("anna"));
            Assert.Empty(store.GetListApp("anna"));
            Assert.Single(store.GetListApp("ben"));
        }

        [Fact]
        public void AppRowsOfThePreviousVersionAreCopiedOnceIntoANewTable()
        {
            var current = SqLiteDbHelper.DbPath;
            // The app row is written into the history file, which plays the previous version's
            // database.
            SqLiteDbHelper.DbPath = SqLiteDbHelper.HistoryDbPath;
            var old = new BLL_HQ_App();
            old.Initialization();
            old.InsertApp(new App { AppID = "h1", Name = "Old", Picurl = "o.png", UserName = "anna", Score = 2m });
            SqLiteDbHelper.DbPath = current;

            // The first initialization on the new file copies h1 over.
            new BLL_HQ_App().Initialization();
            // A restart finds the table and upgrades it in place without copying again.
            new BLL_HQ_App().Initialization();

            var apps = new BLL_HQ_App().GetListApp("anna");
            // A single row after two initializations shows the copy ran once.
            Assert.Equal("h1", Assert.Single(apps).AppID);
            // The copied row gets an empty AppPath.
            Assert.Equal(string.Empty, apps[0].AppPath);
        }

        [Fact]
        public void ChatHistoryIsStoredAndReadBack()
        {
            var im = BLL_HQ_IM.Instance;
            Assert.True(im.InitIMDB());
            var message = new HQChatMsg
            {
                Guid = "g1", MsgId = "m1", MsgSender = "anna", MsgSessionId = "s1", MsgReceiver = "ben",
                ChatMode = EChatMode.Single_Chat, MsgType = EMsgType.Txt_Msg, MsgContent = "hello", Length = 5
            };
            // This returns 1, the first row's ID. Inserting the same message again later returns
            // 2, so a repeated Guid is stored as another row.
            Assert.Equal(1, im.InsertDataToTable(message));
            // Custom messages are not stored.
            Assert.Equal(0, im.InsertDataToTable(new HQChatMsg { Guid = "g2", MsgSender = "anna", MsgType = EMsgType.Custom_Msg }));

            // Reads are filtered by session ID: "s1" finds the message and "other" finds nothing.
            var read = Assert.Single(im.GetIMDataByTable("s1"));
            Assert.Equal("hello", read.MsgContent);
            Assert.Equal(EMsgType.Txt_Msg, read.MsgType);
            // GetMsg looks a message up by its Guid.
            Assert.Equal("m1", im.GetMsg("g1").MsgId);
            Assert.Empty(im.GetIMDataByTable("other"));
            // An insert answers the new row's ID.
            Assert.Equal(2, im.InsertDataToTable(message));
        }
    }
}
