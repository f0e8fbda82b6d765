/*
 * Draws a horizontal row of clickable page dots plus an edit-mode toggle. CreatePageEllipse
 * rebuilds the dots and sizes the control to fit them. SelectPage then colours one dot lime and
 * the rest gray. A dot click is re-raised through SelectMouseDown with the dot as sender, so
 * handlers read its Tag for the page number. The rectangle handler flips the shared
 * Helper.IsAppUiEditModel flag and pushes the matching opacity and visibility to the view model
 * singleton.
 */
using BrataTix.Common.StaticObj;
using BrataTix.Module.App.Controls;
using BrataTix.Module.App.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace BrataTix.Module.App.Views
{
    public partial class PageBar : UserControl
    {
        /// <summary>
        /// 椭圆选择按下事件
        /// </summary>
        public event EventHandler SelectMouseDown;

        /// <summary>
        /// 椭圆直径
        /// </summary>
        private readonly int ellipse_Diameter = 16;

        /// <summary>
        /// 椭圆外距
        /// </summary>
        private readonly int ellipse_Peripheral = 16;

        /// <summary>
        /// 椭圆集合
        /// </summary>
        private readonly List<Ellipse> ellipseList = new List<Ellipse>();

        public PageBar()
        {
            InitializeComponent();

            // For this app version the edit toggle is hidden and the canvas shifted 10 left to
            // close the gap.
            if (StaticVariables.GetCurrentVersion() == AppVersion.BrataTix_Online_Small)
            {
                gdEdit.Visibility = Visibility.Collapsed;
                rectEdit.Visibility = Visibility.Collapsed;

                canvas1.Margin = new Thickness(-10, 0, 0, 0);
            }
        }

        /// <summary>
        /// 初始化画布内椭圆，根据椭圆数量确定画布长度
        /// </summary>
        /// <param name="pagecout"></param>
        public void CreatePageEllipse(int pagecout)
        {
            // Clearing both collections keeps ellipseList indexes aligned with the dots on the
            // canvas, so repeated calls rebuild the row rather than append to it.
            canvas1.Children.Clear();
            ellipseList.Clear();

            // One margin plus one diameter-and-margin step per page: 3 pages gives 16 + 32 * 3 =
            // 112, and 0 pages leaves a 16-wide empty bar.
            canvas1.Width = this.Width = ellipse_Peripheral + (ellipse_Diameter + ellipse_Peripheral) * pagecout;

            for (int i = 1; i <= pagecout; i++)
            {
                Ellipse ellipse = new Ellipse();
                ellipse.Width = ellipse.Height = ellipse_Diameter;
                ellipse.StrokeThickness = 0;
                ellipse.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
                // The 1-based page number, which subscribers read from the sender.
                ellipse.Tag = i;
                ellipse.MouseDown += ellipse_MouseDown;
                ellipse.Cursor = Cursors.Hand;

                // Dots sit 32 apart: i = 1 lands at 16, i = 2 at 48.
                Canvas.SetLeft(ellipse, ellipse_Peripheral * i + ellipse_Diameter * (i - 1));
                Canvas.SetTop(ellipse, 5);

                canvas1.Children.Add(ellipse);

                ellipseList.Add(ellipse);
            }
        }

        private void ellipse_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (SelectMouseDown != null)
            {
                // Event args are always null, so the sender is the only payload.
                SelectMouseDown(sender, null);
            }
        }

        /// <summary>
        /// 选中椭圆
        /// </summary>
        /// <param name="pageselect">第几个椭圆</param>
        public void SelectPage(int pageselect)
        {
            // Numbers above the count are ignored; 0 or a negative number passes the check but
            // matches no index, so every dot turns gray.
            if (ellipseList.Count >= pageselect)
            {
                for (int i = 0; i < ellipseList.Count; i++)
                {
                    if (i == pageselect - 1)
                    {
                        ellipseList[i].Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Lime);
                    }
                    else
                    {
                        ellipseList[i].Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
                    }
                }
            }
        }

        private void rectangle1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The static flag decides the direction: entering edit mode enlarges the rectangle to
            // 22 and dims to 0.1, and leaving restores 18 and 0.
            if (!Helper.IsAppUiEditModel)
            {
                Rectangle rect = sender as Rectangle;
                if (rect != null)
                {
                    rect.Width = 22;
                    rect.Height = 22;
                    rect.ToolTip = "正在编辑桌面图标";
                }
                AppControlViewModelRestFul.Instance.AppOpacity = 0.1;
                AppControlViewModelRestFul.Instance.EditModeVisible = Visibility.Visible;
                Helper.IsAppUiEditModel = true;
            }
            else
            {
                Rectangle rect = sender as Rectangle;
                if (rect != null)
                {
                    rect.Width = 18;
                    rect.Height = 18;
                    rect.ToolTip = "编辑桌面图标";
                }
                Helper.IsAppUiEditModel = false;
                AppControlViewModelRestFul.Instance.AppOpacity = 0;
                AppControlViewModelRestFul.Instance.EditModeVisible = Visibility.Collapsed;
            }
        }
    }
}
