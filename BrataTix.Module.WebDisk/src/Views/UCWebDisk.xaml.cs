/*
 * Code-behind for the web disk panel: it passes mouse, keyboard and button events from the view to
 * one WebDiskViewModel, which every instance of the control shares through a static instance. Drag
 * selection, the per-item checkboxes and the select-all checkbox all change the same file flags
 * and the view model's IsSelectAll and IsDragUnSelect. Inline renaming treats the first file whose
 * IsEdit is not true as the one being edited. Window buttons publish Prism events that carry this
 * control.
 */
#region
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using BrataTix.Common.Model;
using System;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Events;

using BrataTix.Common.Events;
using System.Linq;

using BrataTix.Common.Utils;
using BrataTix.Module.WebDisk.Custom;
using BrataTix.Module.WebDisk.ViewModel;
using BrataTix.Module.WebDisk.Utils;

#endregion

namespace BrataTix.Module.WebDisk.Views
{
	/// <summary>
	/// UCWebDisk.xaml 的交互逻辑
	/// </summary>
	public partial class UCWebDisk : UserControl
	{
		public WebDiskViewModel WebDiskVM;

		//1.幕布用到，区分幕布是点击滑选 还是拽选
		private int selectMode;

		//控制双击
		int clickCount ;
		/// <summary>
		/// Creates the shared view model on first use and reuses it after that. Each new control
		/// also sets itself as CurrentUC, so the view model refers to the most recently constructed
		/// control.
		/// </summary>
		public UCWebDisk()
		{
			this.InitializeComponent();
			if (WebDiskViewModel.DiskInstance == null)
			{
				WebDiskViewModel.DiskInstance = new WebDiskViewModel();
			}
			
			WebDiskVM = WebDiskViewModel.DiskInstance;
			WebDiskVM.CurrentUC = this;
			this.DataContext = WebDiskVM;
		}

		private void AppPopup_MouseLeave(object sender, MouseEventArgs e)
		{
			
		}

		/// <summary>
		/// 幕布
		/// </summary>
		private void listPage_DragSelected(object sender, DragSelectedEventArgs e)
		{
			try
			{
				// Clearing this flag lets checkboxAllSelect_Unchecked clear every item again.
				WebDiskVM.IsDragUnSelect = false;
				// An empty selection changes nothing, so a press without a drag leaves the current
				// selection as it is.
				if (e.SlectedItems.Count > 0)
				{
					//代表此处是真的拽选
					selectMode = 1;

					List<HQ_WebDiskFile> selected = Utils.Utils.ConvertIListToList<HQ_WebDiskFile>(e.SlectedItems);

				if (selected != null)
				{
					// When the drag covers every file, all files are flagged. Otherwise all flags
					// are reset and only the dragged files are set again. For example, dragging
					// over 3 of 5 files sets IsSelectAll to false and flags just those 3.
					if (selected.Count > 0 && selected.Count == WebDiskVM.ListHQ_WebDiskFile.Count)
					{
						WebDiskVM.IsSelectAll = true;
						foreach (var f in WebDiskVM.ListHQ_WebDiskFile)
						{
							f.IsSelect = true;
						}
					}
							else
							{
						WebDiskVM.IsSelectAll = false;
						WebDiskVM.InitFileSelectState();

						foreach (var f in WebDiskVM.ListHQ_WebDiskFile)
							{
								// Files are matched by ID rather than by reference.
								if (selected.Where(a => a.ID == f.ID).Count() > 0)
								{
									f.IsSelect = true;
								}
							}
						
						}
					}
				}
			}
			catch (Exception)
			{
				
				throw;
			}
		}

		/// <summary>
		/// 区分拽选 点选 标记代表是拽选
		/// </summary>
		private void listPage_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Resets the drag marker on every press, so selectMode is 1 only between a drag
			// selection and the next mouse press.
			if (selectMode == 1)
			{
				selectMode = 0;
			}
		}

		/// <summary>
		/// 在幕布抬起时（说明本次为点选）
		/// </summary>
		private void listPage_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Hit-tests the release point. A release inside a TextBox is ignored, so clicking in
			// the name box does not end the rename.
			var clickPoint = e.GetPosition((DragSelectListBox)sender);
			System.Windows.Media.HitTestResult result = VisualTreeHelper.HitTest((DragSelectListBox)sender, clickPoint);
			if (result != null && DragUtils.FindVisualParent<TextBox>(result.VisualHit) == null)
			{
				if (WebDiskVM.ListHQ_WebDiskFile != null)
				{
					if (WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsEdit != true).Count() > 0)
					{
						// Ends the rename by setting IsEdit to true on the first file being
						// edited. Only that one file is affected.
						WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsEdit != true).First().IsEdit = true;
					}
				}
			}
		}

		private void listFile_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// 最小化
		/// </summary>
		private void btnMin_Click(object sender, RoutedEventArgs e)
		{
			// Passes this control itself as the payload, so subscribers can tell which panel to
			// minimize.
			WebDiskVM.eventAggregator.GetEvent<MinUserControl>().Publish(this);
		}

		/// <summary>
		/// 最大化
		/// </summary>
		private void btnMax_Click(object sender, RoutedEventArgs e)
		{

			// Switches between two layouts. With the outer rows and columns at 0*, the middle cell
			// takes all the star space. Otherwise each outer track gets 20*, which leaves a margin
			// around the middle.
			if (root.RowDefinitions[0].Height == new GridLength(0, GridUnitType.Star))
			{
				root.RowDefinitions[0].Height = new GridLength(20, GridUnitType.Star);
				root.RowDefinitions[2].Height = new GridLength(20, GridUnitType.Star);
				root.ColumnDefinitions[0].Width = new GridLength(20, GridUnitType.Star);
				root.ColumnDefinitions[2].Width = new GridLength(20, GridUnitType.Star);
			}
			else
			{
				root.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Star);
				root.RowDefinitions[2].Height = new GridLength(0, GridUnitType.Star);
				root.ColumnDefinitions[0].Width = new GridLength(0, GridUnitType.Star);
				root.ColumnDefinitions[2].Width = new GridLength(0, GridUnitType.Star);
			}
			// Resets gridMain's Canvas offsets, so it is placed at the top-left corner after
			// either switch.
			Canvas.SetTop(gridMain, 0);
			Canvas.SetLeft(gridMain, 0);
		}

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
            
            // The hide event carries a wrapper whose DisplayName and the control's Tag are set to
            // the same title string.
            WindowsManageModel win=new WindowsManageModel();
			win.DisplayName = "我的网盘";
			win.WinObject = this;
		   win.WinObject.Tag="我的网盘";
           WebDiskVM.eventAggregator.GetEvent<HideUserControl>().Publish(win);
            
		}

		/// <summary>
		/// 全部文件类型的更多按钮函数
		/// </summary>
		private void btnAllMore_Click(object sender, RoutedEventArgs e)
		{

			if (btnAllRAR.Visibility == Visibility.Collapsed)
			{
				btnAllRAR.Visibility = Visibility.Visible;
			}
			else
			{
				btnAllRAR.Visibility = Visibility.Collapsed;
			}
			// Moves focus to btnAllRAR, including when it has just been collapsed.
			btnAllRAR.Focus();
		}

		/// <summary>
		/// title双击事件
		/// </summary>
		private void gridTop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Each click starts its own 300 ms timer that resets the counter to 0. Clicks at 0 ms
			// and 200 ms give clickCount = 2, an even count, and toggle maximize. A single click leaves
			// clickCount = 1 until the timer resets it.
			this.clickCount++;
			DispatcherTimer timer = new DispatcherTimer();
			timer.Interval = new TimeSpan(0, 0, 0, 0, 300); // 间隔方式 设时间、分、秒、毫秒
			timer.Tick += (s, e1) =>  // 到间隔了，做的事情  timer_Tick
			{
				timer.IsEnabled = false;  // 停计时器
				clickCount = 0;
			};
			timer.IsEnabled = true;
			if (clickCount % 2 == 0)
			{
				// Passes the title-bar event to the maximize handler, so a double click toggles
				// the same layout as the maximize button.
				btnMax_Click(sender, e);
			}

		}

		private void btnDelete_Click(object sender, RoutedEventArgs e)
		{
			// Gets the transfer row from the ListViewItem that contains the clicked button, not
			// from the selected item.
			FileTransfer ft = DragUtils.FindVisualParent<ListViewItem>(sender as Button).DataContext as FileTransfer;
			WebDiskVM.DeleteDownLoadFileCommand.Execute(ft);
		}


		private void btnOpenTransfer_Click(object sender, RoutedEventArgs e)
		{
			FileTransfer ft = DragUtils.FindVisualParent<ListViewItem>(sender as Button).DataContext as FileTransfer;
			WebDiskVM.OpenDownLoadFolderCommand.Execute(ft);
			
		}

		/// <summary>
		/// 文本框并没有获取焦点
		/// </summary>
		private void txtFileName_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			(e.Source as TextBox).Focus();
			// Marks the press as handled, so the list does not process it and the click only moves
			// focus into the name box.
			e.Handled = true;
		}


		/// <summary>
		/// 文件重命名失去焦点事件
		/// </summary>
		private void txtFileName_LostFocus(object sender, RoutedEventArgs e)
		{
			(e.Source as TextBox).PreviewMouseDown += txtFileName_PreviewMouseDown;
		}

		/// <summary>
		/// 文件重命名获取焦点事件
		/// </summary>
		private void txtFileName_GotFocus(object sender, RoutedEventArgs e)
		{
			// Selects the whole name for editing. The handler is then detached, so later clicks
			// place the caret normally. LostFocus attaches it again.
			TextBox tb = e.Source as TextBox;
			tb.SelectAll();
			tb.PreviewMouseDown -= txtFileName_PreviewMouseDown;
		}

		private void txtFileName_KeyDown(object sender, KeyEventArgs e)
		{
			//进行名字修改
			if (e.Key == Key.Return)
			{
				// Enter passes the file being edited to LostFocusCommand.
				HQ_WebDiskFile file = WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsEdit != true).First();
				WebDiskVM.LostFocusCommand.Execute(file);
			}
			//取消名字修改
			if (e.Key == Key.Escape)
			{
				List<HQ_WebDiskFile> editing = WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsEdit != true).ToList();
				if (editing.Count > 0)
				{
					// On Escape, a file whose ID is "temp" is removed from both the displayed list
					// and ListOriginalHQ_WebDiskFile. Any other file just leaves edit mode and
					// keeps its old name.
					if (editing.Where(a => a.ID == "temp").Count() > 0)
					{
						List<HQ_WebDiskFile> listTemp = WebDiskVM.ListHQ_WebDiskFile.Where(a => a.ID == "temp").ToList();
						WebDiskVM.ListHQ_WebDiskFile.Remove(listTemp.First());
						WebDiskVM.DeleteModel(WebDiskVM.ListOriginalHQ_WebDiskFile, listTemp.First().ID);
						
					}
					else
					{
						WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsEdit != true).First().IsEdit = true;
					}
				}
			}

		}

		/// <summary>
		/// 打开文件目录
		/// </summary>
		private void btnOpenFile_Click(object sender, RoutedEventArgs e)
		{
			ListViewItem listItem = DragUtils.FindVisualParent<ListViewItem>(sender as Button);
			HQ_WebDiskFile hqDisk = listItem.DataContext as HQ_WebDiskFile;
			WebDiskVM.OpenWebDiskFolderCommand.Execute(hqDisk);
		}

		/// <summary>
		/// 搜索按钮事件
		/// </summary>
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Enter in the search box and the search button both copy the text into
				// ObjectEntity.Name before running SearchCommand.
				WebDiskVM.ObjectEntity.Name = (sender as System.Windows.Controls.TextBox).Text;
				WebDiskVM.SearchCommand.Execute(null);
			}
		}


		private void btnSearch_Click(object sender, RoutedEventArgs e)
		{
			WebDiskVM.ObjectEntity.Name = txtSearch.Text;
			WebDiskVM.SearchCommand.Execute(null);
		}

		/// <summary>
		/// 当可视化属性发生变化时 获取焦点
		/// </summary>
		private void txtFileName_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (tb.Visibility == Visibility.Visible)
			{
				// Gives a name box focus as soon as it becomes visible, which triggers the
				// select-all in txtFileName_GotFocus.
				tb.Focus();
				tb.Focusable = true;
			}
		}

		/// <summary>
		/// 全选
		/// </summary>
		private void checkboxAllSelect_Checked(object sender, RoutedEventArgs e)
		{
			foreach (var f in WebDiskVM.ListHQ_WebDiskFile)
			{
				f.IsSelect = true;
			}
		}

		//反选

		private void checkboxAllSelect_Unchecked(object sender, RoutedEventArgs e)
		{
			// While IsDragUnSelect is true, item selections are left unchanged. This keeps the
			// other selected files when select-all is cleared because a single item was unchecked.
			if (WebDiskVM.IsDragUnSelect == false)
			{
				foreach (var f in WebDiskVM.ListHQ_WebDiskFile)
				{
					f.IsSelect = false;
				}
				WebDiskVM.IsDragUnSelect = false;
			}
		}

		/// <summary>
		/// 单独选中时
		/// </summary>
		private void cb_Checked(object sender, RoutedEventArgs e)
		{

			WebDiskVM.IsDragUnSelect = false;
			if (WebDiskVM.ListHQ_WebDiskFile != null)
			{
				if (WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsSelect == true) != null)
				{
					// Sets IsSelectAll only when every file is selected, for example 5 of 5. Fewer
					// leaves it unchanged.
					if (WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsSelect == true).ToList().Count() == WebDiskVM.ListHQ_WebDiskFile.Count())
					{
						WebDiskVM.IsSelectAll = true;
					}
				}
			}
		
		}

		/// <summary>
		/// 单独选中状态
		/// </summary>
		private void cb_Unchecked(object sender, RoutedEventArgs e)
		{
			// Raising this flag first stops checkboxAllSelect_Unchecked from clearing every other
			// file when IsSelectAll turns false.
			WebDiskVM.IsDragUnSelect = true;
			if (WebDiskVM.ListHQ_WebDiskFile != null)
			{
				if (WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsSelect == true) != null)
				{
					if (WebDiskVM.ListHQ_WebDiskFile.Where(a => a.IsSelect == true).ToList().Count() < WebDiskVM.ListHQ_WebDiskFile.Count())
					{
						WebDiskVM.IsSelectAll = false;
					}
				}
			}
		}

		/// <summary>
		/// 刷新
		/// </summary>
		private void btnRefresh_Click(object sender, RoutedEventArgs e)
		{
			WebDiskVM.ReFlash();
		}

		/// <summary>
		/// 右键菜单的按钮点击后关闭菜单
		/// </summary>
		private void RightKeyMenu_Click(object sender, RoutedEventArgs e)
		{
			// Closes the right-click menu after any of its commands is clicked.
			WebDiskVM.IsShowRightKeyMenu = false;
		}
		
	}


}
