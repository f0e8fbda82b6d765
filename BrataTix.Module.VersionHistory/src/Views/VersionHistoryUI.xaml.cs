/*
 * User control that binds to the shared VersionHistoryViewModel instance and subscribes to
 * OpenVersionHistoryEvent through the event aggregator. When the event fires, it posts Func to the
 * UI dispatcher, and Func builds a VersionWindow on that same view model and shows it modally.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BrataTix.Module.VersionHistory.ViewModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using BrataTix.Common;
using BrataTix.Common.Events;

namespace BrataTix.Module.VersionHistory.Views
{
    /// <summary>
    /// VersionHistoryUI.xaml 的交互逻辑
    /// </summary>
    public partial class VersionHistoryUI : UserControl
    {
        public IEventAggregator eventAggregator;
        private VersionWindow versionWindow;
        public VersionHistoryUI()
        {
            this.InitializeComponent();
            eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            this.DataContext = VersionHistoryViewModel.Instance;
            EventSubscribe();
        }

        private void EventSubscribe()
        {
            eventAggregator.GetEvent<OpenVersionHistoryEvent>().Subscribe(OpenVersionHistory);
        }

        private void OpenVersionHistory(object obj)
        {
            // A new window is made only when none exists yet or the last one is not the active
            // window; while one is active, the event does nothing.
            if (versionWindow == null || !versionWindow.IsActive)
            {
                Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
            }

        }

        public delegate void DeleFunc();
        public void Func()

        {
            versionWindow = new VersionWindow(VersionHistoryViewModel.Instance);
            versionWindow.ShowDialog();
        }




        
    }
}
