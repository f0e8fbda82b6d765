using BrataTix.Common.BLL;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using System.Windows;

namespace BrataTix
{
    /// <summary>
    /// Creates the services the parts ask ServiceLocator for, the module catalog and manager, the
    /// local tables and the shell, then loads the modules that are not loaded on demand.
    /// </summary>
    public class Bootstrapper
    {
        public MainWindow Shell { get; private set; }

        public void Run()
        {
            InstanceServiceLocator locator = new InstanceServiceLocator();
            ModuleManager moduleManager = new ModuleManager(CreateModuleCatalog(), locator);
            locator.Register<IEventAggregator>(new EventAggregator())
                .Register<IRegionManager>(new RegionManager())
                .Register<IModuleManager>(moduleManager);
            ServiceLocator.SetLocatorProvider(() => locator);
            Common.LoadModule.LoadModule.moduleManager = moduleManager;

            BLL_HQ_User.Initialization();
            new BLL_HQ_App().Initialization();

            // The shell exists before the modules load, so their views find its regions; they are
            // created before the login and wait for the open events.
            Shell = new MainWindow();
            Application.Current.MainWindow = Shell;

            // A module that fails (its assembly absent, say) is reported here and the rest still load.
            moduleManager.LoadModuleCompleted += (sender, e) =>
            {
                if (e.Error != null)
                    StaticVariables.LogException("Bootstrapper", e.ModuleInfo.ModuleName + ": " + e.Error.Message);
            };
            moduleManager.Run();
        }

        /// <summary>
        /// Each name is also the shell region its view goes into. WebDisk, Postil and BlackBoard load
        /// on demand: their views open as soon as they are created, and LoadModuleMethod's callback
        /// fires only for a module it initializes.
        /// </summary>
        private static ModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog()
                .AddModule("BrataTix.Module.WindowsManage", "BrataTix.Module.WindowsManage.ModuleWindowsManage, BrataTix.Module.WindowsManage", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.VersionHistory", "BrataTix.Module.VersionHistory.ModuleVersionHistory, BrataTix.Module.VersionHistory", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.Setting", "BrataTix.Module.Setting.ModuleSetting, BrataTix.Module.Setting", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.App", "BrataTix.Module.App.ModuleApp, BrataTix.Module.App", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.PrepareLessions", "BrataTix.Module.PrepareLessions.ModulePrepareLessions, BrataTix.Module.PrepareLessions", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.CaptureScreen", "BrataTix.Module.CaptureScreen.ModuleCaptureScreen, BrataTix.Module.CaptureScreen", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.Experiment", "BrataTix.Module.Experiment.ModuleExperiment, BrataTix", InitializationMode.WhenAvailable)
                .AddModule("BrataTix.Module.WebDisk", "BrataTix.Module.WebDisk.ModuleWebDisk, BrataTix.Module.WebDisk", InitializationMode.OnDemand)
                .AddModule("BrataTix.Module.Postil", "BrataTix.Module.Postil.ModulePostil, BrataTix.Module.Postil", InitializationMode.OnDemand)
                .AddModule("BrataTix.Module.BlackBoard", "BrataTix.Module.BlackBoard.ModuleBlackBoard, BrataTix.Module.CaptureScreen", InitializationMode.OnDemand);
        }
    }
}
