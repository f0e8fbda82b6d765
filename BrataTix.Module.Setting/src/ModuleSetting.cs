/*
 * Prism module that registers the UCSetting view with the region named BrataTix.Module.Setting
 * through the region manager passed to its constructor; Initialize defers that registration to the
 * application dispatcher, while Func performs it at once on the calling thread.
 */
using System;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.Windows;
using BrataTix.Module.Setting.Views;

namespace BrataTix.Module.Setting
{
    /// <summary><c><see cref="Setting"/></c>模块</summary>
    public class ModuleSetting : IModule
    {
        /// <summary>区域管理对象</summary>
        private IRegionManager regionManager;

        /// <summary>构造函数</summary>
        /// <param name="regionManager">区域管理类型</param>
        public ModuleSetting(IRegionManager regionManager)
        {
            this.regionManager = regionManager;
        }

        /// <summary>模块初始化</summary>
        public void Initialize()
        {
            // BeginInvoke only queues the registration, so Initialize returns before the view is
            // registered in the region.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                regionManager.RegisterViewWithRegion("BrataTix.Module.Setting", typeof(UCSetting));
            }));
        }
        //委托
        public delegate void DeleFunc();
        /// <summary>初始化</summary>
        public void Func()
        {
            regionManager.RegisterViewWithRegion("BrataTix.Module.Setting", typeof(UCSetting));
        }
    }
}
