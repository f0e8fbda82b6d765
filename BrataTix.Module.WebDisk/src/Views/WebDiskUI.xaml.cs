#region 引用命名空间
using BrataTix.Common;
using BrataTix.Common.Events;
using BrataTix.Common.StaticObj;
using BrataTix.Log;
using BrataTix.Module.WebDisk.UserContr;
using BrataTix.Module.WebDisk.ViewModel;
using Microsoft.Practices.Prism.Events;
using System;
using System.Windows;
using System.Windows.Controls;
#endregion

namespace BrataTix.Module.WebDisk.Views
{
    /// <summary>
    /// 网盘模块WebDiskUI.xaml的交互逻辑
    /// </summary>
    public partial class WebDiskUI : UserControl
    {
        public IEventAggregator eventAggregator;

        public WebDiskUI()
        {
            this.InitializeComponent();
            this.eventAggregator = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IEventAggregator>();
            OpenWebDisk(null);
            EventSubscribe();
        }

        /// <summary>
        /// 网盘模块订阅区域
        /// </summary>
        private void EventSubscribe()
        {
            this.eventAggregator.GetEvent<OpenWebDiskEvent>().Subscribe(OpenWebDisk);
        }

        /// <summary>
        /// 打开磁盘
        /// </summary>
        /// <param name="obj"></param>
        private void OpenWebDisk(object obj)
        {
            // Queued on the application dispatcher so publishers on any thread can raise the
            // event; the call returns without waiting for the window.
            Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func), null);
        }

        public delegate void DeleFunc();

        public void Func()
        {
            try
            {
                // The view model is static and shared, so it and its panel are built on the first
                // call, or again until the panel has been built, and reused afterwards.
                if (WebDiskViewModel.DiskInstance == null || WebDiskViewModel.DiskInstance.CurrentUC == null)
                {
                    WebDiskViewModel.DiskInstance = WebDiskViewModel.DiskInstance ?? new WebDiskViewModel();
                    UCWebDisk webDisk = new UCWebDisk();
                    WebDiskViewModel.DiskInstance.CurrentUC = webDisk;
                }

                WebDiskViewModel.DiskInstance.OpenWebDiskWindowCommand.Execute(null);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the exception stops here.
                StaticVariables.LogException("WebDisk->WebDiskUI->Func", ex.Message);
            }
        }
    }
}
