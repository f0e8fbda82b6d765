using BrataTix.Module.CaptureScreen.Views;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.Threading.Tasks;
using System.Windows;

namespace BrataTix.Module.CaptureScreen
{
    public class ModuleCaptureScreen : IModule
    {
        public delegate void DeleFunc();
        private IRegionManager regionManager;
        public ModuleCaptureScreen(IRegionManager regionManager)
        {
            this.regionManager = regionManager;
        }
        public void Initialize()
        {
            // A worker task queues the registration on the UI dispatcher, so it runs after
            // Initialize returns rather than during module loading.
            Task.Factory.StartNew(delegate
            {
                Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
            });
        }
        public void Func()
        {
            // CaptureScreenUI shows nothing; created in its region, it listens for the capture events.
            this.regionManager.RegisterViewWithRegion("BrataTix.Module.CaptureScreen", typeof(CaptureScreenUI));
        }
    }
}
