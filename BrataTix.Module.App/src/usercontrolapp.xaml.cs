/*
 * Code-behind for a list box of app tiles, listApp, that lets the user reorder tiles by drag and
 * drop in edit mode, launch an app outside edit mode, and uninstall an app from its close button.
 * A press, by mouse or touch, hit-tests listApp to find the tile under the pointer, stores its App
 * in CurrentDragSource, shows an adorner and runs a WPF drag with listApp as the source. On the
 * mouse path, btn_OnDrop hit-tests the drop point, stores the App found there in CurrentDragTarget
 * and moves the source to the target's index in the bound ObservableCollection. On the touch path,
 * button_TouchDown sets isTouch and isMove once its drag returns, and button_TouchUp performs the
 * same move using the lift point. The tile named "添加" can be neither dragged nor used as a target.
 * Uninstall looks up the app by the ID stored in the button's Tag and runs the view model's
 * uninstall command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System;
using BrataTix.Common.Model;
using BrataTix.Module.App.Controls;
using BrataTix.Module.App.ViewModel;
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;
using BrataTix.Module.App.Common;
using BrataTix.Common;
using System.Linq;
using System.Diagnostics;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.Public;

namespace BrataTix.Module.App.Views
{
    /// <summary>
    /// UserControlApp.xaml 的交互逻辑
    /// </summary>
    public partial class UserControlApp : System.Windows.Controls.UserControl
    {
        #region
        /// <summary>
        /// Holds listApp's adorner layer only while a drag started here is running; it is set to
        /// null again once DoDragDrop returns.
        /// </summary>
        AdornerLayer mAdornerLayer;
        private bool isTouch;//是否是触摸移动
        private bool isMove;//是否移动按钮位置
        /// <summary>
        /// App under the pointer when the last drag started; the drop handlers read it to find the
        /// old index, and IndexOf returns -1 for this initial empty instance.
        /// </summary>
        private BrataTix.Common.Model.App CurrentDragSource = new BrataTix.Common.Model.App();
        /// <summary>
        /// App under the pointer when the last drop or touch-up happened; it supplies the new index
        /// of the move.
        /// </summary>
        private BrataTix.Common.Model.App CurrentDragTarget = new BrataTix.Common.Model.App();
        #endregion

        public UserControlApp()
        {
            InitializeComponent();

            // QueryContinueDrag is raised on the drag source, and both press handlers pass listApp
            // as the source, so the handler is attached here.
            listApp.QueryContinueDrag += this.OnQueryContinueDrag;//拖拽
        }

        #region 拖动按钮事件
        /// <summary>
        /// 拖动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Skip when not in edit mode, or when WPF promoted this press from a touch (its
                // StylusDevice is a touch device), so a touch does not start a second drag.
                if (!Helper.IsAppUiEditModel || (e.StylusDevice != null && e.StylusDevice.TabletDevice.Type == TabletDeviceType.Touch))//是否是编辑模式
                {
                    return;
                }

                //获取拖动按钮
                Point pointClick = e.GetPosition(listApp);
                // Returns the topmost visual at the point, or null when nothing is hit.
                HitTestResult resultClick = VisualTreeHelper.HitTest(listApp, pointClick);


                if (resultClick == null)
                {
                    return;
                }

                // Null when the point is not inside an item; the dereference below then throws,
                // the empty catch swallows it, and no drag starts.
                ListBoxItem hitItem =
                    Utils.FindVisualParent<ListBoxItem>(resultClick.VisualHit);


                //如果拖动的控件就是添加按钮,就返回
                if (Utils.FindVisualParent<ListBox>(resultClick.VisualHit) != null)
                {
                    try
                    {
                        this.CurrentDragSource = hitItem.Content as BrataTix.Common.Model.App;
                        // The add tile is never dragged. If the item's content is not an App, the
                        // cast yields null and the Name access throws into the catch.
                        if (this.CurrentDragSource.Name == "添加")
                        {
                            return;
                        }

                        //显示个性化跟随鼠标示范
                        DragDropAdorner ad = new DragDropAdorner(sender as Button);//个性化跟随显示
                        //获取显示的Layer
                        mAdornerLayer = AdornerLayer.GetAdornerLayer(this.listApp);
                        // The adorner has to be in the layer before the drag starts, because
                        // OnQueryContinueDrag refreshes the layer throughout the drag.
                        mAdornerLayer.Add(ad);

                        DataObject dragData = new System.Windows.DataObject(this.CurrentDragSource);
                        // DoDragDrop does not return until the drag ends. btn_OnDrop therefore
                        // runs inside this call and still sees CurrentDragSource, and the adorner
                        // is removed only after the drop or cancel.
                        DragDrop.DoDragDrop(this.listApp, dragData, DragDropEffects.Copy);

                        mAdornerLayer.Remove(ad);
                        mAdornerLayer = null;
                    }
                    catch
                    {

                    }
                }



            }
            catch
            {
            }


        }
        /// <summary>
        /// 释放个性化跟随鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Refreshes the adorner layer on each drag tick. It relies on mAdornerLayer, which is
            // non-null only between the Add and Remove calls around DoDragDrop.
            mAdornerLayer.Update();
        }
        /// <summary>
        /// 拖动事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OnDragOver(object sender, DragEventArgs e)
        {
            // Only the second assignment takes effect, so every drag over an element with this
            // handler reports Copy. This matches the effect allowed by DoDragDrop; without an
            // allowed effect, no Drop would be raised.
            e.Effects = DragDropEffects.None;
            e.Effects = DragDropEffects.Copy;
        }
        /// <summary>
        /// 拖动事件触发后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OnDrop(object sender, DragEventArgs e)
        {
            // The target comes from hit-testing the drop position rather than from e.Data; the
            // source is taken from the CurrentDragSource field.
            Point pointClick = e.GetPosition(listApp);
            HitTestResult resultClick = VisualTreeHelper.HitTest(listApp, pointClick);


            if (resultClick == null)
            {
                return;
            }

            ListBoxItem hitItem =
                Utils.FindVisualParent<ListBoxItem>(resultClick.VisualHit);
            ListBox listBox = Utils.FindVisualParent<ListBox>(resultClick.VisualHit);
            if (listBox != null)
            {
                try
                {
                    this.CurrentDragTarget = hitItem.Content as BrataTix.Common.Model.App;
                    // Reordering works only when the list is bound to an ObservableCollection of
                    // App; any other source yields null and the drop does nothing.
                    ObservableCollection<BrataTix.Common.Model.App> mySrc = listBox.ItemsSource as ObservableCollection<BrataTix.Common.Model.App>;

                    if (this.CurrentDragTarget != null && (mySrc != null && this.CurrentDragTarget != null))
                    {
                        // Dropping onto the add tile leaves the order unchanged, so the add tile
                        // is never displaced by a move.
                        if (this.CurrentDragTarget.Name == "添加")
                        {
                            return;
                        }

                        int oldIndex = 0;
                        int newIndex = 0;

                        oldIndex = mySrc.IndexOf(this.CurrentDragSource);
                        newIndex = mySrc.IndexOf(this.CurrentDragTarget);

                        if (oldIndex != newIndex)
                        {
                            // IndexOf returns -1 when either App is not in this collection, for
                            // example when the source came from another list, and such drops are
                            // ignored.
                            if (oldIndex >= 0 && newIndex >= 0)
                            {
                                // Move removes the item at oldIndex and reinserts it at newIndex.
                                // For example, in [A,B,C,D], dropping A (0) onto C (2) yields
                                // [B,C,A,D], and dropping D (3) onto B (1) yields [A,D,B,C].
                                mySrc.Move(oldIndex, newIndex);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

        }


        private void button_TouchDown(object sender, TouchEventArgs e)
        {

            try
            {
                // Outside edit mode, touches fall through to the normal tap behaviour.
                if (!Helper.IsAppUiEditModel)//是否是编辑模式
                {
                    return;
                }
                // Tells button_TouchUp that this drag was started by touch.
                isTouch = true;
                //获取拖动按钮

                Point pointClick = e.GetTouchPoint(listApp).Position;
                HitTestResult resultClick = VisualTreeHelper.HitTest(listApp, pointClick);
                if (resultClick == null)
                {
                    return;
                }
                ListBoxItem hitItem =
                    Utils.FindVisualParent<ListBoxItem>(resultClick.VisualHit);

                //如果拖动的控件就是添加按钮,就返回
                if (Utils.FindVisualParent<ListBox>(resultClick.VisualHit) != null)
                {
                    try
                    {
                        // Same source lookup as the mouse path; a miss outside an item or on
                        // non-App content throws into the empty catch.
                        this.CurrentDragSource = hitItem.Content as BrataTix.Common.Model.App;
                        if (this.CurrentDragSource.Name == "添加")
                        {
                            return;
                        }

                        //显示个性化跟随鼠标示范
                        DragDropAdorner ad = new DragDropAdorner(sender as Button);//个性化跟随显示
                        //获取显示的Layer
                        mAdornerLayer = AdornerLayer.GetAdornerLayer(this.listApp);
                        mAdornerLayer.Add(ad);

                        DataObject dragData = new System.Windows.DataObject(this.CurrentDragSource);
                        // Blocks until the touch-driven drag ends.
                        DragDrop.DoDragDrop(this.listApp, dragData, DragDropEffects.Copy);

                        mAdornerLayer.Remove(ad);
                        mAdornerLayer = null;
                        // Set only when the drag returned without throwing, so button_TouchUp
                        // performs a move only after a completed drag.
                        isMove = true;

                    }
                    catch
                    {

                    }
                }



            }
            catch
            {
            }
        }

        private void button_TouchMove(object sender, TouchEventArgs e)
        {
          
        }
        private void button_TouchLeave(object sender, TouchEventArgs e)
        {
          
        }

        private void button_TouchUp(object sender, TouchEventArgs e) 
        {

            try
            {
                // Both flags must be set; a mouse-started drag does not set isTouch here and is
                // handled by btn_OnDrop instead.
                if (isMove && isTouch)
                {
                    // Reset first, so the next tap does not repeat the move even when this one
                    // returns early (no hit, or the "添加" tile).
                    isMove = false;
                    // The tile under the lift point becomes the target, using the same rules as
                    // btn_OnDrop.
                    Point pointClick = e.GetTouchPoint(listApp).Position;
                    HitTestResult resultClick = VisualTreeHelper.HitTest(listApp, pointClick);


                    if (resultClick == null)
                    {
                        return;
                    }

                    ListBoxItem hitItem =
                        Utils.FindVisualParent<ListBoxItem>(resultClick.VisualHit);
                    ListBox listBox = Utils.FindVisualParent<ListBox>(resultClick.VisualHit);
                    if (listBox != null)
                    {
                        try
                        {
                            this.CurrentDragTarget = hitItem.Content as BrataTix.Common.Model.App;
                            ObservableCollection<BrataTix.Common.Model.App> mySrc = listBox.ItemsSource as ObservableCollection<BrataTix.Common.Model.App>;

                            if (this.CurrentDragTarget != null && (mySrc != null && this.CurrentDragTarget != null))
                            {
                                if (this.CurrentDragTarget.Name == "添加")
                                {
                                    return;
                                }

                                int oldIndex = 0;
                                int newIndex = 0;

                                oldIndex = mySrc.IndexOf(this.CurrentDragSource);
                                newIndex = mySrc.IndexOf(this.CurrentDragTarget);


                                if (oldIndex != newIndex)
                                {
                                    if (oldIndex >= 0 && newIndex >= 0)
                                    {
                                        // Same reorder as the mouse drop: the dragged tile takes
                                        // the target's index, and the tiles in between shift by
                                        // one.
                                        mySrc.Move(oldIndex, newIndex);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

            }
            catch
            {
            }


        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btnSender = sender as Button;
                if (btnSender != null && btnSender.Tag != null)
                {
                    // The close button's Tag holds the app's ID. Only the first installed app with
                    // that ID is uninstalled, and an unknown ID does nothing.
                    string appId = btnSender.Tag.ToString();
                    BrataTix.Common.Model.App myApp = ViewModel.AppControlViewModelRestFul.Instance.ObsInitalledApp.Where(a => a.AppID == appId).FirstOrDefault();
                    if (myApp != null)
                    {
                        // Uninstalling is delegated to the shared view model's command, which
                        // receives the App itself.
                        AppControlViewModelRestFul.Instance.AppButtonUnstallCommand.Execute(myApp);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 启动应用: outside edit mode a click on a tile starts its app (a program when IsExe, else an
        /// address that the browser opens).
        /// </summary>
        private void btnApp_Click(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the tile's App. In edit mode, clicks are ignored so that
            // reordering does not launch apps.
            BrataTix.Common.Model.App app = ((Button)sender).DataContext as BrataTix.Common.Model.App;
            if (Helper.IsAppUiEditModel || app == null)
            {
                return;
            }
            try
            {
                // The path is passed straight to Process.Start, which runs the program or opens
                // the address.
                Process.Start(app.AppPath);
            }
            catch (Exception ex)
            {
                // A failed launch is logged under this handler's name and reported to the user in
                // a modal alert instead of propagating.
                StaticVariables.LogException("App->UserControlApp->btnApp_Click", ex.Message);
                new MessageAlert(0, "错误", "应用启动失败！").ShowDialog();
            }
        }

        private void Button_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Touch counterpart of Button_Click: it uses the same Tag lookup and the same uninstall
        /// command.
        /// </summary>
        private void CloseBtn_TouchUp(object sender, TouchEventArgs e)
        {
            try
            {
                Button btnSender = sender as Button;
                if (btnSender != null && btnSender.Tag != null)
                {
                    string appId = btnSender.Tag.ToString();
                    BrataTix.Common.Model.App myApp = ViewModel.AppControlViewModelRestFul.Instance.ObsInitalledApp.Where(a => a.AppID == appId).FirstOrDefault();
                    if (myApp != null)
                    {
                        AppControlViewModelRestFul.Instance.AppButtonUnstallCommand.Execute(myApp);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
