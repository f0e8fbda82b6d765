/*
 * Hosts the screen-capture windows in response to Prism events. The constructor subscribes three
 * handlers, and each handler passes its work to the application dispatcher with BeginInvoke
 * instead of acting on the publishing thread. A capture request opens a CaptureScreenMain unless
 * the capture view model already reports a window. A clip request opens a modal
 * ClipScreenImageWindow and can pass an IM marker through, and a close request closes that window.
 * The clipScreenWindow field is the state shared by opening and closing, and
 * StaticVariables.AppRegion is disabled while a clip window is shown and enabled again on close.
 */
using BrataTix.Common.Events;
using BrataTix.Common.Login;
using BrataTix.Common.StaticObj;
using BrataTix.Module.CaptureScreen.ViewModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrataTix.Module.CaptureScreen.CaptureThumb;
using BrataTix.Module.CaptureScreen.Common;
using System.Windows.Interop;
using BrataTix.Common.Method;
using BrataTix.Common.PublicEnum;
using BrataTix.Module.CaptureScreen.DNSDistribution;
using BrataTix.Module.CaptureScreen.Model;
using BrataTix.Common;

namespace BrataTix.Module.CaptureScreen.Views
{
    /// <summary>
    /// CaptureScreenUI.xaml 的交互逻辑
    /// </summary>
    public partial class CaptureScreenUI : UserControl
    {
        public IEventAggregator eventAggregator;
        /// <summary>
        /// 截屏录制窗口
        /// </summary>
        private SettingWindow screenRecordingWindow;
        /// <summary>
        /// 截图编辑窗口
        /// </summary>
        private ClipScreenImageWindow clipScreenWindow;
        public CaptureScreenUI()
        {
            InitializeComponent();
            // The aggregator is resolved here, before EventSubscribe runs, because subscribing
            // dereferences this field.
            eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            EventSubscribe();
        }

        //事件订阅
        private void EventSubscribe()
        {
            // These handlers only queue work on Application.Current.Dispatcher, so windows are
            // created on that dispatcher's thread whichever thread publishes the event.
            eventAggregator.GetEvent<OpenCaptureScreenEvent>().Subscribe(OpenScreenRecording);
            eventAggregator.GetEvent<StartClipScreenImageEvent>().Subscribe(OpenClipScreenImageWindow);
            eventAggregator.GetEvent<CloseCaptureScreenWindow>().Subscribe(CloseClipScreenImageWindow);
        }
        /// <summary>
        /// 截图
        /// </summary>
        /// <param name="obj"></param>
        private void OpenScreenRecording(object obj)
        {
            if (screenRecordingWindow == null || !screenRecordingWindow.IsActive)
            {
                // BeginInvoke returns at once, and Func runs later on the dispatcher thread.
                Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
            }
        }

        public delegate void DeleFunc();
        public void Func()
        {
            // A new CaptureScreenMain is created only when there is no view model instance or it
            // has no currentWindow, so a second request while one is open does nothing. Exceptions
            // are logged with their message only and are not rethrown.
            try
            {
                //截图
                if (CaptureScreenViewModel.Instance == null)
                {
                    CaptureScreenMain main = new CaptureScreenMain();
                    main.Owner = StaticVariables.CurrentWiondow;
                    main.Show();
                }
                else if (CaptureScreenViewModel.Instance.currentWindow == null)
                {
                    CaptureScreenMain main = new CaptureScreenMain();
                    main.Owner = StaticVariables.CurrentWiondow;
                    main.Show();
                }
            }
            catch(Exception ex)
            {
                StaticVariables.LogException("CaptureScreen->CaptureScreenUI->Func", ex.Message);
            }
        }

        /// <summary>
        /// 打开截图动作
        /// </summary>
        /// <param name="obj"></param>
        private void OpenClipScreenImageWindow(object obj)
        {
            Application.Current.Dispatcher.BeginInvoke(new DeleStartClipScreenImage(ShowClipScreenImageWindow), obj);
        }

        public delegate void DeleStartClipScreenImage(object obj);

        /// <summary>
        /// 生成编辑窗口
        /// </summary>
        /// <param name="obj"></param>
        public void ShowClipScreenImageWindow(object obj)
        {
            //在弟马带桌面不突出截屏窗口解决方案2
            StaticVariables.AppRegion.IsEnabled = false;
            // ShowDialog does not return until the window closes. Queued dispatcher work, such as
            // closeWindow from a close event, still runs meanwhile because the modal loop keeps
            // pumping messages.
            if (clipScreenWindow == null)
            {
                if (obj == null)
                {
                    clipScreenWindow = new ClipScreenImageWindow();
                    clipScreenWindow.Owner = StaticVariables.CurrentWiondow;
                    clipScreenWindow.ShowDialog();
                    return;
                }

                // Any non-null argument is turned into text. For example, text containing
                // "FromIMScreen" selects the constructor that marks the view model as coming from
                // IM, and any other text falls back to the default window.
                var src = obj.ToString();
                if (src.Contains("FromIMScreen"))
                {
                    clipScreenWindow = new ClipScreenImageWindow(src);
                    clipScreenWindow.Owner = StaticVariables.CurrentWiondow;
                    clipScreenWindow.ShowDialog();
                }
                else
                {
                    clipScreenWindow = new ClipScreenImageWindow();
                    clipScreenWindow.Owner = StaticVariables.CurrentWiondow;
                    clipScreenWindow.ShowDialog();
                }
            }
            else
            {
                // A window still referenced from an earlier call (open, or closed directly) is
                // closed and replaced as above, in the mode the argument asks for.
                clipScreenWindow.Close();
                // Clearing the field first makes the recursive call take the creation branch, so
                // the recursion goes at most one level deep.
                this.clipScreenWindow = null;

                ShowClipScreenImageWindow(obj);
            }
        }

        /// <summary>
        /// Runs on the dispatcher through CloseClipScreenImageWindow. It re-enables AppRegion even
        /// when no clip window is held, and it clears the field so the next clip request builds a
        /// new window.
        /// </summary>
        public void closeWindow(object obj)
        {
            //在弟马带桌面不突出截屏窗口解决方案2
            StaticVariables.AppRegion.IsEnabled = true;
            if (clipScreenWindow != null)
            {
                clipScreenWindow.Close();
                this.clipScreenWindow = null;
            }
        }


        /// <summary>
        /// 关闭截图
        /// </summary>
        /// <param name="obj"></param>
        public void CloseClipScreenImageWindow(object obj)
        {
            Application.Current.Dispatcher.BeginInvoke(new DeleStartClipScreenImage(closeWindow), obj);
        }

    }
}
