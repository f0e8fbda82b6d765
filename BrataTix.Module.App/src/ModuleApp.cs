/*
 * A Prism module that, on initialization, registers the app center view with the region named
 * "BrataTix.Module.App".
 */
using System;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.Windows;
using BrataTix.Module.App.Views;

namespace BrataTix.Module.App
{
    /// <summary>应用中心模块</summary>
    public class ModuleApp : IModule
    {
        /// <summary>区域管理对象</summary>
        private IRegionManager regionManager;

        /// <summary>构造函数</summary>
        /// <param name="regionManager">区域管理类型</param>
        public ModuleApp(IRegionManager regionManager)
        {
            this.regionManager = regionManager;
        }

        /// <summary>模块初始化</summary>
        public void Initialize()
        {
            // Registration is queued on the application's dispatcher, so it runs later on the UI
            // thread rather than inside Initialize. Application.Current must exist when this line
            // runs.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                regionManager.RegisterViewWithRegion("BrataTix.Module.App", typeof(AppCenter));
            }));
        }
    }
}
