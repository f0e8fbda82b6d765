/*
 * Shows the lesson-preparation window by publishing it through the Prism event aggregator for a
 * host to display. This happens at construction when a user is already logged in, and again
 * whenever OpenPrepareLessionsEvent is raised. Each request goes through the dispatcher to Func,
 * which reuses one PrepareLessionWindow and wraps it in a fresh WindowsManageModel with a
 * theme-dependent icon.
 */
using BrataTix.Common;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Events;

using System;
using System.Windows;
using System.Windows.Controls;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// PL_UI.xaml 的交互逻辑
    /// </summary>
    public partial class PL_UI : UserControl
    {
        public IEventAggregator eventAggregator;
        public PL_UI()
        {
            this.InitializeComponent();
            if (StaticVariables.User != null)
            {
                // OpenWindow only queues Func on the dispatcher, so when constructed on the UI
                // thread Func runs after eventAggregator is assigned below, which Func needs in
                // order to publish.
                OpenWindow(null);
            }
            eventAggregator = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IEventAggregator>();
            EventSubscribe();
        }

        private void EventSubscribe()
        {
            eventAggregator.GetEvent<OpenPrepareLessionsEvent>().Subscribe(OpenWindow);
        }

        private void OpenWindow(object obj)
        {
            Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
        }

        PrepareLessionWindow win;
        public delegate void DeleFunc();
        public void Func()
        {
            // The window is created once, so every later open publishes the same instance with its
            // current state.
            if (win == null)
            {
                win = new PrepareLessionWindow();
            }

            WindowsManageModel model = new WindowsManageModel();
            model.DisplayName = "备课中心";
            model.WinObject = win;
            model.WinObject.Tag = "备课中心";
            if (StaticVariables.GetThemeInUse() == Theme.Blue)
            {
                model.WinImage = "pack://application:,,,/ico/PL_bt.png";
            }
            else
            {
                model.WinImage = "pack://application:,,,/ico/云平台桌面端（授课）_12.png";
            }
            eventAggregator.GetEvent<ShowUserControl>().Publish(model);
        }
    }
}
