/*
 * Tests the app centre view model against real SQLite files in a fresh temporary folder. The
 * constructor points SqLiteDbHelper at that folder, creates the app table, wires the service
 * locator to this test's event aggregator and installs apps for two users. Each test then drives
 * the view model only through that aggregator's LoginSuccessEvent and OpenAppCenterEvent or its
 * uninstall command, and reads ObsInitalledApp. Dispose releases pooled SQLite connections before
 * deleting the folder.
 */
using System;
using System.IO;
using System.Linq;
using BrataTix.Common.BLL;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.SQLite;
using BrataTix.Common.StaticObj;
using BrataTix.Module.App.ViewModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>The app centre's list of the logged-in user's apps, on a real SQLite file.</summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder and
        /// database files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bratatix-" + Guid.NewGuid().ToString("N"));
        private readonly EventAggregator events = new EventAggregator();
        private readonly HQ_User cara = new HQ_User { WebID = "1", UserName = "cara" };
        private readonly AppControlViewModelRestFul vm;

        public AppTests()
        {
            Directory.CreateDirectory(folder);
            // Both paths are static and must be set before any BLL call so the table is created in
            // this test's folder.
            SqLiteDbHelper.DbPath = Path.Combine(folder, "current.db");
            SqLiteDbHelper.HistoryDbPath = Path.Combine(folder, "history.db");
            // The program creates the table at start (Bootstrapper).
            new BLL_HQ_App().Initialization();
            // The user is static and the uninstall test sets it, so it is cleared here and again
            // in Dispose to keep one test from reaching the next.
            StaticVariables.User = null;
            var locator = new InstanceServiceLocator().Register<IEventAggregator>(events);
            // The locator hands out this test's aggregator, the same one the tests publish on, and
            // is set before the view model is built.
            ServiceLocator.SetLocatorProvider(() => locator);
            vm = new AppControlViewModelRestFul();
            // The organization's app JSON, installed for two users.
            vm.InstallApps("cara", "[{\"AppID\":\"a1\",\"Name\":\"Maths\",\"Picurl\":\"m.png\",\"Score\":4.5},{\"AppID\":\"a2\",\"Name\":\"Music\",\"Picurl\":\"u.png\"}]");
            // b1 carries UserName "cara" in its JSON but is installed for ben; the login test
            // expects it only in ben's list.
            vm.InstallApps("ben", "[{\"AppID\":\"b1\",\"Name\":\"Art\",\"Picurl\":\"a.png\",\"UserName\":\"cara\"}]");
        }

        public void Dispose()
        {
            StaticVariables.User = null;
            // Pooled connections and unfinalized objects can keep the database files open, which
            // would make Directory.Delete fail; a remaining IOException is ignored so cleanup
            // cannot fail the test.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void LoginShowsOnlyThatUsersApps()
        {
            events.GetEvent<LoginSuccessEvent>().Publish(cara);
            Assert.Equal(new[] { "a1", "a2" }, vm.ObsInitalledApp.Select(a => a.AppID));
            // The Score 4.5 from a1's JSON comes back as the decimal 4.5m.
            Assert.Equal(4.5m, vm.ObsInitalledApp[0].Score);

            // A second login replaces the list rather than adding to it: only ben's b1 remains.
            events.GetEvent<LoginSuccessEvent>().Publish(new HQ_User { WebID = "2", UserName = "ben" });
            Assert.Equal(new[] { "b1" }, vm.ObsInitalledApp.Select(a => a.AppID));
        }

        [Fact]
        public void UninstallRemovesTheAppFromListAndTableForGood()
        {
            events.GetEvent<LoginSuccessEvent>().Publish(cara);
            vm.AppButtonUnstallCommand.Execute(vm.ObsInitalledApp.Single(a => a.AppID == "a1"));
            Assert.Equal(new[] { "a2" }, vm.ObsInitalledApp.Select(a => a.AppID));

            // Opening the centre again reads the table, where the app is gone too.
            StaticVariables.User = cara;
            // With the user set, opening the centre with a null payload reloads the list from the
            // table, which shows the uninstall was stored and not only removed from the list.
            events.GetEvent<OpenAppCenterEvent>().Publish(null);
            Assert.Equal(new[] { "a2" }, vm.ObsInitalledApp.Select(a => a.AppID));
            // Uninstalling cara's a1 leaves ben's single app in the table.
            Assert.Single(new BLL_HQ_App().GetListApp("ben"));
        }
    }
}
