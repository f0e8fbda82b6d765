/*
 * Runs a window panel whose show and hide are the ShowPanelStoryboard and HidePanelStoryboard
 * resources, opened from a draggable btnShow button or the OpenWindowsManage event, and closed by
 * the view model, taps and other releases. Inside the panel, canvasWindows.Children[0] is a strip
 * of pages swiped sideways with mouse or touch, and page N shows when its left is -(N-1) times the
 * canvas width. UpdatePage settles the strip on release, and wmv_UpdateCurrent follows page
 * changes made outside a swipe. Each tile is a Grid inside a ListBoxItem whose Content is a
 * WindowsManageModel: a tap publishes UCBringToFront for it, and an upward drag leads to
 * UpdateItem, which may publish HideUserControl. Shared flags decide who owns a gesture: IsDrag
 * and IsTouch for swipes, IsItemDrag and IsItemTouch for tile drags, and the mouse handlers back
 * off while IsTouch holds.
 */
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.Utils;
using BrataTix.Common.StaticObj;
using BrataTix.Module.WindowsManage.ViewModel;
using Microsoft.Practices.Prism.Events;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;

namespace BrataTix.Module.WindowsManage.Views
{
    /// <summary>
    /// UCWindowsManage.xaml 的交互逻辑
    /// </summary>
    public partial class UCWindowsManage : UserControl
    {
        /// <summary>
        /// Set while the left button is down on btnShow; Element_MouseMove only moves the button
        /// while this is true.
        /// </summary>
        private bool isDragDropInEffect =false;
        /// <summary>
        /// pos is the last pointer position over btnShow from GetPosition(null), so each move adds
        /// only the change since the previous event. StartPoint is the swipe's last pointer
        /// position in canvasWindows coordinates, moved forward on every step that shifts the
        /// strip.
        /// </summary>
        Point pos,StartPoint;
        public int PageNumber = 4;
        WindowsManageViewModel wmv = null;
        /// <summary>
        /// X where the swipe press began in canvasWindows; UpdatePage measures the release against
        /// it, unlike StartPoint, which keeps moving.
        /// </summary>
        double oldX;
        /// <summary>
        /// True while a mouse swipe owns the page strip; it blocks tile dragging in Grid_MouseMove
        /// and stops wmv_UpdateCurrent from moving the strip.
        /// </summary>
        bool IsDrag;
        double moveValue;
        /// <summary>
        /// Last pointer position within the tile's Grid, advanced each time the tile's top margin
        /// changes.
        /// </summary>
        Point ItemStartPoint;
        /// <summary>
        /// Y where the tile press began, in the tile's coordinates; oldY minus the current Y is
        /// positive when the pointer has moved up.
        /// </summary>
        double oldY;
        double oldXX;
        /// <summary>
        /// X where the tile press began, relative to this control, used to tell a tap from a
        /// sideways move.
        /// </summary>
        double dragStartX;
        bool IsItemDrag;
        double itemMoveValue;
        /// <summary>
        /// True from a touch on canvasWindows until it lifts, leaves or turns vertical; the mouse
        /// handlers return early while it holds, so touch and mouse input don't both drive one
        /// swipe.
        /// </summary>
        bool IsTouch;
        /// <summary>
        /// Touch counterpart of IsItemDrag, set when a canvas touch turns vertical or a tile touch
        /// moves both up and sideways by more than 10.
        /// </summary>
        bool IsItemTouch;
        public UCWindowsManage()
        {
            this.InitializeComponent();
            // The view model is created here and becomes the DataContext, so the bindings and all
            // the subscriptions below share this one instance.
            wmv = new WindowsManageViewModel();
            wmv.eventAggregator.GetEvent<OpenWindowsManage>().Subscribe(OpenWindowsManage);
            wmv.eventAggregator.GetEvent<ScreenResolutionChanged>().Subscribe(ScreenResolutionChanged);
            wmv.UpdateCurrent += wmv_UpdateCurrent;
            // FindResource throws if a key is missing, so both storyboards must be defined on this
            // control or above it.
            wmv.ShowStory= this.FindResource("ShowPanelStoryboard") as Storyboard;
            wmv.HideStory = this.FindResource("HidePanelStoryboard") as Storyboard;
            // The view model begins HideStory with no containing element, where TargetName has
            // no name scope, so its animations get gridMain itself as their target.
            foreach (Timeline timeline in wmv.HideStory.Children)
                Storyboard.SetTarget(timeline, this.gridMain);
            // Hide requests raised by the view model come back here, so the storyboard begins with
            // this control as its containing element.
            wmv.OnHideUCPanelEvent += new WindowsManageViewModel.HideUCPaneDelegate(wmv_OnHideUCPanelEvent);
            this.DataContext = wmv;
            this.Loaded += UCWindowsManage_Loaded;
            this.LostFocus += new RoutedEventHandler(UCWindowsManage_LostFocus);
        }

        /// <summary>
        /// Begins the hide storyboard on this control, so names in it resolve in this control's
        /// name scope.
        /// </summary>
        private void wmv_OnHideUCPanelEvent()
        {
            Storyboard story = this.FindResource("HidePanelStoryboard") as Storyboard;
            this.BeginStoryboard(story);
        }


        private void UCWindowsManage_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Keeps btnShow against the right edge: left is the primary screen width minus the button
        /// width, e.g. 1920 - 60 = 1860.
        /// </summary>
        private void ScreenResolutionChanged(object obj)
        {
            double x = SystemParameters.PrimaryScreenWidth - this.btnShow.Width;
            Canvas.SetLeft(this.btnShow, x);
        }

        private void UCWindowsManage_Loaded(object sender, RoutedEventArgs e)
        {
            // handledEventsToo is true, so these still run when btnShow marks the mouse events
            // handled, as a button does with its left press.
            this.btnShow.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Element_MouseLeftButtonDown), true);
            this.btnShow.AddHandler(UIElement.MouseMoveEvent, new MouseEventHandler(Element_MouseMove), true);
            this.btnShow.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(Element_MouseLeftButtonUp), true);
            double x = SystemParameters.PrimaryScreenWidth - this.btnShow.Width;
            Canvas.SetLeft(this.btnShow, x);

            // Each direct child of gridRoot marks LostFocus handled through ui_LostFocus, so it
            // bubbles no further.
            foreach (UIElement ui in this.gridRoot.Children)
            {
                ui.LostFocus += new RoutedEventHandler(ui_LostFocus);
            }
        }
        void ui_LostFocus(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Moves btnShow sideways by the pointer's change since the last event; iType 1 marks the
        /// press as a drag so the release won't open the panel.
        /// </summary>
        private void Element_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragDropInEffect)
            {
                iType = 1;
                FrameworkElement feUIelement = sender as FrameworkElement;
                feUIelement.Opacity = 0.6;
                // Example: button left 300, pos.X 310, pointer now at 325, so left = 15 + 300 =
                // 315.
                double left = (e.GetPosition(null).X - pos.X) + (double)feUIelement.GetValue(Canvas.LeftProperty);
                // Clamped to 0 through canvasBtn width minus button width, e.g. 0 to 940 for a
                // 1000-wide canvas and a 60-wide button.
                if (left <= 0) left = 0;
                if (left >= canvasBtn.ActualWidth - this.btnShow.Width) left = canvasBtn.ActualWidth - this.btnShow.Width;
                feUIelement.SetValue(Canvas.LeftProperty, left);
                pos = e.GetPosition(null);
            }
        }
        /// <summary>
        /// 0 means the current press on btnShow has not moved it; 1 means it has been dragged.
        /// </summary>
        public int iType
        {
            get; set;
        }
        private void Element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            iType = 0;
            FrameworkElement feUIelement = sender as FrameworkElement;
            isDragDropInEffect = true;
            pos = e.GetPosition(null);
            // Capture keeps move and up events coming to btnShow when the pointer slips off it
            // during a fast drag.
            feUIelement.CaptureMouse();
            feUIelement.Cursor = Cursors.Hand;
        }

        private void Element_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isDragDropInEffect)
            {
                (sender as FrameworkElement).Opacity = 1;
                FrameworkElement feUIelement = sender as FrameworkElement;
                isDragDropInEffect = false;
                feUIelement.ReleaseMouseCapture();
                iType = 0;
            }
        }
        /// <summary>
        /// 打开面板
        /// </summary>
        /// <param name="obj"></param>
        private void OpenWindowsManage(object obj)
        {
            // Runs when the OpenWindowsManage event is published; its payload is not used.
            Storyboard story = this.FindResource("ShowPanelStoryboard") as Storyboard;
            this.BeginStoryboard(story);
        }

        /// <summary>
        /// Starts a mouse swipe: StartPoint and oldX both take the press point, and IsDrag lets the
        /// move and release handlers act. A touch in progress takes precedence.
        /// </summary>
        private void canvasWindows_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (IsTouch) return;
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    StartPoint = e.GetPosition(canvasWindows);
                    oldX = StartPoint.X;
                    IsDrag = true;
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("WindowsManage->UCWindowsManage->canvasWindows_PreviewMouseLeftButtonDown", ex.Message);
            }
        }

        private void canvasWindows_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsTouch) return;
            Point p = e.GetPosition(canvasWindows);
            // UpdatePage runs before IsDrag is cleared, since it only judges a swipe while IsDrag
            // or IsTouch holds.
            UpdatePage(p);
            IsDrag = false;
        }

        /// <summary>
        /// Preview events reach canvasWindows before the tiles inside it, so a sideways move can
        /// claim the gesture for paging first.
        /// </summary>
        private void canvasWindows_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (IsTouch) return;
            if (e.LeftButton == MouseButtonState.Pressed)//左键是否被按下
            {
                Point p = e.GetPosition(canvasWindows);
                if (IsDrag)
                {
                    // Distances are from StartPoint, which moves with every shift, so the strip
                    // follows the pointer step by step.
                    double distanceX = Math.Abs(e.GetPosition(canvasWindows).X - StartPoint.X);
                    double distanceY = Math.Abs(e.GetPosition(canvasWindows).Y - StartPoint.Y);
                    // Past the system drag threshold the strip moves by the same step, e.g. a
                    // 12-pixel move left shifts it 12 pixels left.
                    if (Math.Abs(distanceX) > SystemParameters.MinimumHorizontalDragDistance)
                    {
                        // Queued on the Dispatcher, the flag change lands after this mouse event
                        // has finished routing, so the tile's own move handler for this event
                        // still sees the old flags.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {

                            IsItemDrag = false;
                        }), null);
                        Canvas.SetLeft(canvasWindows.Children[0], Canvas.GetLeft(canvasWindows.Children[0]) + p.X - StartPoint.X);
                        StartPoint = p;
                    }
                    else
                    {
                        // A mostly vertical move hands the gesture to the tile under the pointer:
                        // IsDrag off and IsItemDrag on, also after this event has finished
                        // routing.
                        if (Math.Abs(distanceY) > SystemParameters.MinimumHorizontalDragDistance)
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {

                                IsDrag = false;
                                IsItemDrag = true;
                            }), null);
                        }
                    }
                }
            }
        }

        private void canvasWindows_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the canvas ends a swipe the same way a release does.
            if (IsTouch) return;
            Point p = e.GetPosition(canvasWindows);
            UpdatePage(p);
            IsDrag = false;
        }

        /// <summary>
        /// Snaps the strip to a page after a swipe: it first puts the strip back at the current
        /// page, then more than 200 pixels of travel from oldX goes one page on, wrapping past
        /// either end, and less stays. Outside a swipe it only re-aligns to the current page.
        /// </summary>
        private void UpdatePage(Point CurrentPosition)
        {
            if (IsDrag || IsTouch)
            {
                // Lookups rely on ListPage holding pages numbered 1 to Count; First throws if the
                // number it wants is absent.
                if (wmv.ListPage.Count > 0)
                {
                    if (wmv.CurrentPage != null && wmv.CurrentPage.PageNum > 0)
                        Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * (wmv.CurrentPage.PageNum - 1));
                    // Positive when the pointer moved left. Example: pressed at X 600, released at
                    // 350, moveValue 250.
                    moveValue = oldX - CurrentPosition.X;
                    if (moveValue > 0)
                    {
                        //moveValue为正则向右移动
                        if (Math.Abs(moveValue) > 200)
                        {
                            //移动距离大于200移动下一页
                            if (wmv.CurrentPage != null && wmv.CurrentPage.PageNum != wmv.ListPage.Count)
                            {
                                // Example: on page 2 of 3, left becomes -2 canvas widths, showing
                                // page 3.
                                Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * wmv.CurrentPage.PageNum);
                                wmv.CurrentPage = wmv.ListPage.Where(a => a.PageNum == wmv.CurrentPage.PageNum + 1).First();
                                wmv.CurrentPage.IsSelected = true;
                            }
                            else if (wmv.ListPage.Count() > 0)
                            {
                                Canvas.SetLeft(this.canvasWindows.Children[0], 0);
                                wmv.CurrentPage = wmv.ListPage.Where(a => a.PageNum == 1).First();
                                wmv.CurrentPage.IsSelected = true;
                            }
                        }
                        else
                        {
                            //重置回当前页面
                            if (wmv.ListPage.Count() > 0)
                            {
                                wmv.CurrentPage = wmv.ListPage.Where(a => a.PageNum == wmv.CurrentPage.PageNum).First();
                                wmv.CurrentPage.IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        //moveValue为负则向左移动
                        if (Math.Abs(moveValue) == 0)
                        {
                            // Zero travel, a press and release at the same X, only re-selects the
                            // current page.
                            if (wmv.CurrentPage != null)
                                wmv.CurrentPage.IsSelected = true;
                        }
                        else
                        {
                            if (Math.Abs(moveValue) > 200)
                            {
                                //移动距离大于200向左移动
                                if (wmv.CurrentPage != null && wmv.CurrentPage.PageNum != 1)
                                {
                                    // Example: on page 3, left becomes -1 canvas width, showing
                                    // page 2.
                                    Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * (wmv.CurrentPage.PageNum - 2));
                                    wmv.CurrentPage = wmv.ListPage.Where(a => a.PageNum == wmv.CurrentPage.PageNum - 1).First();
                                }
                                else if (wmv.ListPage.Count() > 0)
                                {
                                    Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * (wmv.ListPage.Count - 1));
                                    wmv.CurrentPage = wmv.ListPage.Where(a => a.PageNum == wmv.ListPage.Count).First();
                                }
                            }
                            else
                            {
                                //重置回当前页面

                                if (wmv.ListPage.Count() > 0)
                                {
                                    wmv.CurrentPage = wmv.ListPage.Where(a => a.PageNum == wmv.CurrentPage.PageNum).First();
                                }
                                if (wmv.CurrentPage != null)
                                    wmv.CurrentPage.IsSelected = true;
                            }
                        }
                    }
                    // Whatever the branch, the current page ends selected and the method returns
                    // before the re-align below.
                    moveValue = 0;
                    if (wmv.CurrentPage != null)
                        wmv.CurrentPage.IsSelected = true;
                    return;
                }
            }

            // Reached when no swipe is active or ListPage is empty.
            if (wmv.CurrentPage != null && wmv.CurrentPage.PageNum > 0)
                Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * (wmv.CurrentPage.PageNum-1));
        }

        /// <summary>
        /// Follows page changes the view model reports, only while no swipe is active, so it
        /// doesn't pull the strip away from the pointer. All three cases set left to -(PageNum-1)
        /// widths: page 1 gives 0, the last page -(Count-1).
        /// </summary>
        private void wmv_UpdateCurrent(WindowsPageModel pageModel)
        {
            if (!IsDrag && !IsTouch)
            {
                if (pageModel.PageNum == 1)
                {
                    Canvas.SetLeft(this.canvasWindows.Children[0], 0);
                    return;
                }
                if (pageModel.PageNum == wmv.ListPage.Count)
                {
                    Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * (wmv.ListPage.Count - 1));

                    return;
                }

                Canvas.SetLeft(this.canvasWindows.Children[0], -canvasWindows.ActualWidth * (pageModel.PageNum - 1));
            }
        }



        /// <summary>
        /// Starts a tile press: the start is kept in the tile's coordinates for vertical travel and
        /// in this control's for sideways travel.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (IsTouch) return;
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    ItemStartPoint = e.GetPosition(sender as Grid);
                    oldY = ItemStartPoint.Y;
                    oldXX = StartPoint.X;
                    dragStartX = Mouse.GetPosition(this).X;
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("WindowsManage->UCWindowsManage->Grid_MouseLeftButtonDown", ex.Message);
            }
        }

        /// <summary>
        /// Decides on release between a tap and a drag. Under 10 up and under 10 sideways is a tap;
        /// downward travel counts as under 10, so pressing at Y 50 and releasing at Y 80 still taps
        /// if the pointer stayed within 10 pixels sideways.
        /// </summary>
        private void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsTouch) return;
            Point p = e.GetPosition(sender as Grid);
            // The hit visual leads through FindVisualParent to the enclosing ListBoxItem, whose
            // Content is the window's model.
            var result = VisualTreeHelper.HitTest(sender as Grid, p);
            itemMoveValue = oldY - p.Y;
            double dragDistanceX = Math.Abs(dragStartX - Mouse.GetPosition(this).X);
            if ((itemMoveValue < 10) && (dragDistanceX < 10))
            {
                var itemTarget = DragUtils.FindVisualParent<ListBoxItem>(result.VisualHit);
                if (itemTarget != null)
                {
                    // A tap hides the panel and publishes UCBringToFront with the tapped model's
                    // WinObject.
                    Storyboard storyClose = this.FindResource("HidePanelStoryboard") as Storyboard;
                    this.BeginStoryboard(storyClose);
                    var win = itemTarget.Content as WindowsManageModel;
                    wmv.eventAggregator.GetEvent<UCBringToFront>().Publish(win.WinObject);
                }
            }
            else
            {
                // Otherwise the tooltip is hidden and UpdateItem judges whether the move closes
                // the window.
                if (result != null)
                {
                    ((sender as Grid).FindName("toolTipBorder") as Grid).Visibility = Visibility.Collapsed;
                    var item = DragUtils.FindVisualParent<ListBoxItem>(result.VisualHit);
                    UpdateItem(p, item, sender);

                }
            }
            // Clears tile-drag ownership at every release.
            IsItemDrag = false;
        }

        /// <summary>
        /// Drags a tile upward while the button is held and no swipe owns the gesture. IsItemDrag
        /// turns on after more than 10 pixels both up and sideways, or earlier when a vertical
        /// swipe handed the gesture over.
        /// </summary>
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsTouch) return;
            if (e.LeftButton == MouseButtonState.Pressed && !IsDrag)
            {
                var item = sender as Grid;
                Point p = e.GetPosition(sender as Grid);
                double dragDistanceX = Math.Abs(dragStartX - Mouse.GetPosition(this).X);
                double itemMoveValue = oldY - p.Y;
                if (dragDistanceX > 10 && itemMoveValue > 10)
                    IsItemDrag = true;
                if ((IsItemDrag && !IsDrag))
                {


                    if (Math.Abs((e.GetPosition(sender as Grid).Y - ItemStartPoint.Y)) > SystemParameters.MinimumHorizontalDragDistance)
                    {
                        // The new top margin is the old one plus this step's vertical change and
                        // is applied only while below zero, so the tile only rises above its rest
                        // place; toolTipBorder shows while it does.
                        var marginTop = item.Margin.Top + p.Y - ItemStartPoint.Y;
                        if (marginTop < 0)
                        {
                            (item.FindName("toolTipBorder") as Grid).Visibility = Visibility.Visible;
                            item.Margin = new Thickness(0, marginTop, 0, 0);
                            ItemStartPoint = p;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On leaving a tile, more than 80 pixels of vertical travel goes to UpdateItem and clears
        /// IsItemDrag; less puts the tile back at margin 0.
        /// </summary>
        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            if (IsTouch) return;
            Point p = e.GetPosition(sender as Grid);
            ((sender as Grid).FindName("toolTipBorder") as Grid).Visibility = Visibility.Collapsed;
            itemMoveValue = oldY - p.Y;
            if (Math.Abs(itemMoveValue) > 80)
            {
                var result = VisualTreeHelper.HitTest(sender as Grid, p);
                if (result != null)
                {
                    var item = DragUtils.FindVisualParent<ListBoxItem>(result.VisualHit);
                    UpdateItem(p, item, sender);
                }
                IsItemDrag = false;
            }
            else
            {
                (sender as Grid).Margin = new Thickness(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Acts only while IsItemDrag or IsItemTouch holds and the tile moved up more than 10
        /// pixels. Most windows get HideUserControl published with their model; one whose
        /// DisplayName contains the checked text publishes CheckBlackBoardIsSavedEvent instead.
        /// </summary>
        private void UpdateItem(Point point, ListBoxItem item, object sender)
        {
            if (IsItemDrag || IsItemTouch)
            {
                itemMoveValue = oldY - point.Y;
                if (itemMoveValue > 10)
                {
                    //移动了item 此时关闭该界面
                    var grid = sender as Grid;
                    if (Math.Abs(itemMoveValue) > 10)
                    {
                        WindowsManageModel win = item.Content as WindowsManageModel;
                        if (!win.DisplayName.Contains("电子白板"))
                            wmv.eventAggregator.GetEvent<HideUserControl>().Publish(win);
                        else {
                            wmv.eventAggregator.GetEvent<CheckBlackBoardIsSavedEvent>().Publish(null);
                            // The flag is read right after Publish returns; while it is false the
                            // view model's hide storyboard runs and the method returns.
                            if (!StaticVariables.BlackBoradHasSaved) {
                                wmv.HideStory.Begin();     //返回电子白板
                                return;
                            }
                        }
                    }
                    else
                    {
                        grid.Margin = new Thickness(0, 0, 0, 0);
                    }

                }
            }
        }

        /// <summary>
        /// Marks LostFocus handled so it goes no further up the tree.
        /// </summary>
        private void control_LostFocus(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void HidePanelEvent(object sender, RoutedEventArgs e)
        {
            // Hides the panel with the same storyboard the view model's hide requests use.
            Storyboard story = this.FindResource("HidePanelStoryboard") as Storyboard;
            this.BeginStoryboard(story);
        }
        #region 按钮移动
        /// <summary>
        /// Moves a Thumb sideways by its drag change, clamped like btnShow between 0 and canvasBtn
        /// width minus the thumb width.
        /// </summary>
        private void btnThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e) {
            System.Windows.Controls.Primitives.Thumb btnThumb = (System.Windows.Controls.Primitives.Thumb)sender;
            double left = Canvas.GetLeft(btnThumb) + e.HorizontalChange;

            if (left <= 0) left = 0;
            if (left >= canvasBtn.ActualWidth - btnThumb.Width) left = canvasBtn.ActualWidth - btnThumb.Width;
            Canvas.SetLeft(btnThumb, left);
        }
        #endregion
        private void btnShow_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // iType is still 1 here after a drag, because a preview event runs before the bubbling
            // one that Element_MouseLeftButtonUp handles, so only a press that never moved opens
            // the panel.
            if(iType == 0)
            {
                //打开面板
                Storyboard story = this.FindResource("ShowPanelStoryboard") as Storyboard;
                this.BeginStoryboard(story);
            }
        }

        private void Grid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
           
                // Any left-button release routed through this Grid hides the panel.
                Storyboard story = this.FindResource("HidePanelStoryboard") as Storyboard;
            this.BeginStoryboard(story);
        }
        #region
        /// <summary>
        /// 幻灯片触摸按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasWindows_TouchDown(object sender, TouchEventArgs e)
        {
            // Touch counterpart of the swipe press: IsTouch claims the strip and switches the
            // mouse handlers off, and IsDrag is cleared so no mouse swipe runs alongside.
            StartPoint = e.GetTouchPoint(canvasWindows).Position;
            oldX = StartPoint.X;
            IsTouch = true;
            IsDrag = false;
        }
        /// <summary>
        /// 幻灯片触摸划动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasWindows_TouchMove(object sender, TouchEventArgs e)
        {
            Point p = e.GetTouchPoint(canvasWindows).Position;
            if (IsTouch)
            {
                // Same stepwise follow and vertical hand-over as the mouse move; the hand-over
                // clears IsTouch, which ends the swipe and lets the tile's touch drag start.
                double distanceX = Math.Abs(e.GetTouchPoint(canvasWindows).Position.X - StartPoint.X);
                double distanceY = Math.Abs(e.GetTouchPoint(canvasWindows).Position.Y - StartPoint.Y);
                if (Math.Abs(distanceX) > SystemParameters.MinimumHorizontalDragDistance)
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {

                        IsItemTouch = false;
                    }), null);
                    Canvas.SetLeft(canvasWindows.Children[0], Canvas.GetLeft(canvasWindows.Children[0]) + p.X - StartPoint.X);
                    StartPoint = p;
                }
                else
                {
                    if (Math.Abs(distanceY) > SystemParameters.MinimumHorizontalDragDistance)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {

                            IsTouch = false;
                            IsItemTouch = true;
                        }), null);
                    }
                }

            }
        }
        /// <summary>
        /// 幻灯片触摸滑出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasWindows_TouchLeave(object sender, TouchEventArgs e)
        {
            Point p = e.GetTouchPoint(canvasWindows).Position;
            // UpdatePage runs while IsTouch still holds, so it treats the touch as a swipe;
            // clearing IsTouch after it turns the mouse handlers back on.
            this.UpdatePage(p);
            IsTouch = false;
        }
        /// <summary>
        /// 幻灯片触摸抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasWindows_TouchUp(object sender, TouchEventArgs e)
        {
            Point p = e.GetTouchPoint(canvasWindows).Position;
            // Ends a touch swipe the same way as leaving the canvas.
            this.UpdatePage(p);
            IsTouch = false;
        }

        /// <summary>
        /// 触摸按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_TouchDown(object sender, TouchEventArgs e)
        {
            // Touch counterpart of the tile press, which also clears any mouse tile drag.
            IsItemDrag = false;
            ItemStartPoint = e.GetTouchPoint(sender as Grid).Position;
            oldY = ItemStartPoint.Y;
            oldXX = StartPoint.X;
            dragStartX = e.GetTouchPoint(this).Position.X;
        }
        /// <summary>
        /// 触摸移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_TouchMove(object sender, TouchEventArgs e)
        {
            // Tile drag by touch, needing IsItemTouch with IsTouch off and keeping the upward-only
            // margin rule of Grid_MouseMove.
            var item = sender as Grid;
            Point p = e.GetTouchPoint(item).Position;
            double dragDistanceX = Math.Abs(dragStartX - Mouse.GetPosition(this).X);
            double itemMoveValue = oldY - p.Y;
            if (dragDistanceX > 10 && itemMoveValue > 10)
                IsItemTouch = true;
            if ((IsItemTouch && !IsTouch))
            {
                if (Math.Abs((e.GetTouchPoint(item).Position.Y - ItemStartPoint.Y)) > SystemParameters.MinimumHorizontalDragDistance)
                {
                    var marginTop = item.Margin.Top + p.Y - ItemStartPoint.Y;
                    if (marginTop < 0)
                    {
                        (item.FindName("toolTipBorder") as Grid).Visibility = Visibility.Visible;
                        item.Margin = new Thickness(0, marginTop, 0, 0);
                        ItemStartPoint = p;
                    }
                }
            }
        }
        /// <summary>
        /// 触摸离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_TouchLeave(object sender, TouchEventArgs e)
        {
            // Same 80-pixel rule as Grid_MouseLeave, using the touch point.
            Point p = e.GetTouchPoint(sender as Grid).Position;
            ((sender as Grid).FindName("toolTipBorder") as Grid).Visibility = Visibility.Collapsed;
            itemMoveValue = oldY - p.Y;
            if (Math.Abs(itemMoveValue) > 80)
            {
                var result = VisualTreeHelper.HitTest(sender as Grid, p);
                if (result != null)
                {
                    var item = DragUtils.FindVisualParent<ListBoxItem>(result.VisualHit);
                    UpdateItem(p, item, sender);
                }
            }
            else
            {
                (sender as Grid).Margin = new Thickness(0, 0, 0, 0);
            }
            // Cleared after UpdateItem, which closes the window only while a tile touch is on.
            IsItemTouch = false;
        }
        /// <summary>
        /// 抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_TouchUp(object sender, TouchEventArgs e)
        {
            // Same tap-or-drag decision as Grid_MouseLeftButtonUp, using the touch point.
            Point p = e.GetTouchPoint(sender as Grid).Position;
            var result = VisualTreeHelper.HitTest(sender as Grid, p);
            itemMoveValue = oldY - p.Y;
            double dragDistanceX = Math.Abs(dragStartX - Mouse.GetPosition(this).X);
            if ((itemMoveValue < 10) && (dragDistanceX < 10))
            {
                var itemTarget = DragUtils.FindVisualParent<ListBoxItem>(result.VisualHit);
                if (itemTarget != null)
                {
                    Storyboard storyClose = this.FindResource("HidePanelStoryboard") as Storyboard;
                    this.BeginStoryboard(storyClose);
                    var win = itemTarget.Content as WindowsManageModel;
                    wmv.eventAggregator.GetEvent<UCBringToFront>().Publish(win.WinObject);
                }
            }
            else
            {
                if (result != null)
                {
                    ((sender as Grid).FindName("toolTipBorder") as Grid).Visibility = Visibility.Collapsed;
                    var item = DragUtils.FindVisualParent<ListBoxItem>(result.VisualHit);
                    UpdateItem(p, item, sender);

                }
            }
            // Clears tile-touch ownership at the end of every touch release.
            IsItemTouch = false;
        }
        #endregion
    }
}
