/*
 * A Prism module whose Initialize returns at once. A pool task posts Func to the application
 * dispatcher, and Func then registers UCWindowsManage with the region that shares the module's
 * name. The registration therefore runs later, on the UI thread, after Initialize has finished.
 */
using BrataTix.Module.WindowsManage.Views;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace BrataTix.Module.WindowsManage
{
    public class ModuleWindowsManage : IModule
    {
        public delegate void DeleFunc();
        private IRegionManager regionManager;
        public ModuleWindowsManage(IRegionManager regionManager)
        {
            this.regionManager = regionManager;
        }
        public void Initialize()
        {
            Task.Factory.StartNew(delegate
            {
                Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
            });
        }
        public void Func()
        {
            this.regionManager.RegisterViewWithRegion("BrataTix.Module.WindowsManage", typeof(UCWindowsManage));
        }
    }
}
