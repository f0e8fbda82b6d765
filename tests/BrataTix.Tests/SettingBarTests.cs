/*
 * Tests the theme change and password change on SettingViewModel.Instance. Each test gets its own
 * SQLite file, and the static current user is set to a stored login. A theme change updates
 * StaticVariables' theme in use and, when a user is logged in, the stored record's
 * BackgroundPicture. A password change goes to an OrganizationService host and, only on success,
 * to the stored login. Dispose clears the static user, theme and SQLite pools so the database file
 * can be deleted.
 */
using System;
using System.IO;
using System.Linq;
using BrataTix.Common.BLL;
using BrataTix.Common.Model;
using BrataTix.Common.SQLite;
using BrataTix.Common.StaticObj;
using BrataTix.Module.Setting.ViewModel;
using BrataTix.Stubs.OrganizationService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>The top bar's theme buttons and password change (SettingViewModel).</summary>
    public class SettingBarTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bratatix-" + Guid.NewGuid().ToString("N"));

        public SettingBarTests()
        {
            Directory.CreateDirectory(folder);
            // DbPath is static, so each test points it at its own file before anything opens the
            // database.
            SqLiteDbHelper.DbPath = Path.Combine(folder, "current.db");
            ServiceLocator.SetLocatorProvider(() => new InstanceServiceLocator().Register<IEventAggregator>(new EventAggregator()));
            StaticVariables.User = new HQ_User { WebID = "1", UserName = "anna", RealName = "Anna", PassWord = "pw", IsRemmber = "1", IsAutoLogin = "0" };
        }

        public void Dispose()
        {
            StaticVariables.User = null;
            StaticVariables.ThemeInUse = Theme.Base;
            // Pooled connections can keep the file open; clearing them lets the folder be deleted,
            // and the catch tolerates a file that is still locked.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void ChosenThemeIsKeptForTheRunAndInTheRememberedLogin()
        {
            // Initialization prepares the store in the new file before the user row is inserted,
            // and the reads below expect that single row.
            BLL_HQ_User.Initialization();
            BLL_HQ_User.InsertUserInfo(StaticVariables.User);

            SettingViewModel.Instance.ChangeThemeCommand.Execute(Theme.Brown);
            Assert.Equal(Theme.Brown, StaticVariables.GetThemeInUse());
            // Brown is stored as BackgroundPicture 6, and Base as 0.
            Assert.Equal(6, BLL_HQ_User.GetLoginRecord().Single().BackgroundPicture);

            SettingViewModel.Instance.ChangeThemeCommand.Execute(Theme.Base);
            Assert.Equal(0, BLL_HQ_User.GetLoginRecord().Single().BackgroundPicture);

            // Before a login the theme is only kept for the run.
            StaticVariables.User = null;
            SettingViewModel.Instance.ChangeThemeCommand.Execute(Theme.Red);
            Assert.Equal(Theme.Red, StaticVariables.GetThemeInUse());
        }

        [Fact]
        public void ChangedPasswordIsKeptInTheRememberedLogin()
        {
            BLL_HQ_User.Initialization();
            BLL_HQ_User.InsertUserInfo(StaticVariables.User);
            string users = Path.Combine(folder, "users.json");
            // The host's user matches the stored login's web id, user name and password.
            File.WriteAllText(users, "[{\"WebID\":\"1\",\"UserCode\":\"anna\",\"PassWord\":\"pw\"}]");
            int port = ServerCalls.FreePort();
            string address = System_Config.OrganizationService;
            using (new OrganizationService(users).Open(port))
            {
                try
                {
                    System_Config.OrganizationService = "http://127.0.0.1:" + port + "/OrganizationService.asmx";
                    // A wrong old password returns an error text and leaves the stored password as
                    // it was.
                    Assert.NotEqual("", SettingViewModel.Instance.EditPassWord("wrong", "pw2"));
                    Assert.Equal("pw", BLL_HQ_User.GetLastLoginInfo().PassWord);
                    Assert.Equal("", SettingViewModel.Instance.EditPassWord("pw", "pw2"));
                    // Only the successful change reaches the stored login.
                    Assert.Equal("pw2", BLL_HQ_User.GetLastLoginInfo().PassWord);
                }
                finally
                {
                    System_Config.OrganizationService = address;
                }
            }
        }
    }
}
