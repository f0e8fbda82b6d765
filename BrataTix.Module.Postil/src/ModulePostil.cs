using System;
using System.Threading.Tasks;
using System.Windows;
using BrataTix.Module.Postil.Views;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace BrataTix.Module.Postil
{
    public class ModulePostil : IModule
    {
        private readonly IRegionManager regionManager;

        public ModulePostil(IRegionManager regionManager)
        {
            this.regionManager = regionManager;
        }

        public void Initialize()
        {
            // Loaded from the UI thread (a click), the view is registered at once, so it has
            // subscribed before the caller's load callback publishes. From another thread the task
            // queues Func onto the UI dispatcher, so Application.Current must exist.
            if (Application.Current.Dispatcher.CheckAccess())
            {
                Func();
                return;
            }
            Task.Factory.StartNew(() =>
            {
                Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
            });
        }

        public void Func()
        {
            // This runs on the UI thread.
            regionManager.RegisterViewWithRegion("BrataTix.Module.Postil", typeof(Postil_UI));
        }

        public delegate void DeleFunc();
    }
}
