/*
 * Provides the lesson-preparation editor: it builds resource-type buttons from the shared
 * PrepareLessionsViewModel, then loads the chapter's resource list, any files and class periods
 * saved earlier, all on background threads that post their UI changes back through the dispatcher.
 * Selected files are tracked in three dictionaries keyed by file ID (the right-hand card, the
 * left-hand round toggle and the file data), and selected periods in a list of coloured borders;
 * adding or removing a file must update all of these together. Preview builds an encoded access
 * token and loads a separate module, while download and upload run through WebClient with progress
 * drawn on the card or panel. Saving turns the selections into a PrepareLessionSubmit, sends it on
 * a worker thread and then reloads the chapter data. Moving to the previous or next lesson walks a
 * filtered chapter list by index and reloads everything.
 */
namespace BrataTix.Module.PrepareLessions.Views
{
	using BrataTix.Common;
	using BrataTix.Common.aes;
	using BrataTix.Common.LoadModule;
	using BrataTix.Common.Model;
	using BrataTix.Common.StaticObj;
	using BrataTix.CustomControls.Controls.Public;
	using BrataTix.Log;
	using BrataTix.Module.PrepareLessions.ViewModel;
	using Microsoft.Practices.ServiceLocation;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Threading;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	using System.Windows.Shapes;

	/// <summary>
	/// EditLession.xaml 的交互逻辑
	/// </summary>
	public partial class EditLession : UserControl
	{
		/// <summary>
		/// Width of each selected-file card on the right. The constructor derives it from the width
		/// passed in, and ChangeSize from the view model's window width.
		/// </summary>
		private double borderWidth;
		/// <summary>
		/// 最近一次被点击的资源按钮
		/// </summary>
		private Border lastResButton;

		// 课程选中课程的View
		private Dictionary<string, Border> selectFileBordersDic = new Dictionary<string, Border>();
		/// <summary>
		/// 课程选中课程的在左侧列表中对应关系的View
		/// </summary>
		private Dictionary<string, Border> selectFileLeftBordersDic = new Dictionary<string, Border>();

		/// <summary>
		/// 备课列表中选中的课程数据
		/// </summary>
		private Dictionary<string, HQ_PrepareLession_DocumentFile> selectFilesDic = new Dictionary<string, HQ_PrepareLession_DocumentFile>();
 
		/// <summary>
		/// 课时列表中被选中的课时
		/// </summary>
		private List<Border> selectTimeList = new List<Border>();

		/// <summary>
		/// Lesson-level chapters of the current book in list order, filled in UserControl_Loaded.
		/// The previous and next handlers walk this list.
		/// </summary>
		private List<HQ_PrepareLession_Chapter> charpterlist = new List<HQ_PrepareLession_Chapter>();
		/// <summary>
		/// Position of the chapter being edited within charpterlist. It keeps its earlier value (0
		/// at first) if the current chapter is not in the list.
		/// </summary>
		private int index;

		private int btType_id = 1;
		/// <summary>
		/// Resource-type ID read from lastResButton's Tag on the UI thread. GetLeftFilesData reads
		/// this copy because it runs on a worker thread.
		/// </summary>
		private int lastResID;
		// 上传的文件类型
		private string upType = string.Empty;
		/// <summary>
		/// Static, so it is shared by every instance of this control. PrevFiles_Click sets it and
		/// LoadBlackBoard reads it once the module has loaded.
		/// </summary>
		private static string PostilPath;
		/// <summary>
		/// Paired with PostilPath and published together with it by LoadBlackBoard.
		/// </summary>
		private static string PostilName;
		/// <summary>
		/// True from the start of an upload until its completion handler runs. While it is set,
		/// CloseUpload_Click does nothing, so the panel cannot be reset in the middle of a
		/// transfer.
		/// </summary>
		private bool isUploading = false;
		/// <summary>
		/// 最近一次加载课时数据的序号，较早的加载不再显示
		/// </summary>
		private int lessionLoad;
		/// <summary>
		/// Only sizes the cards here. The data is loaded later, in UserControl_Loaded.
		/// </summary>
		public EditLession(double width)
		{
			InitializeComponent();
			double w = width - 72;
			// A width of 1000 gives w = 928, then 928 / 2 − 65 = 399, 399 / 2 = 199.5, and 199.5 −
			// 10 = 189.5 for each card.
			borderWidth = ((w / 2) - 65) / 2 - 10;
		}

		/// <summary>
		/// Sets up the view each time the control is loaded: the resource-source selector, the
		/// current chapter title, the type buttons and the first data load, and finally the chapter
		/// list used for navigation.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			selectData.SelectedDate = DateTime.Now;
			// ResouceSelect_Change is called back when the user picks another resource source in
			// this selector.
			resouceSB.Children.Add(new BrataTix.CustomControls.Controls.PrepareLessions.SelectBox(60, 30, PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId, PrepareLessionsViewModel.Instance.ObjectEntity.Resources, ResouceSelect_Change));
			uploadBorder.Width = borderWidth;
			// Finds the chapter being edited to show its name and hide the temporary-save button
			// (zc_BT) when its status is 2.
			for (int i = 0; i < PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Count; i++)
			{
				if (PrepareLessionsViewModel.Instance.CharpterID == PrepareLessionsViewModel.Instance.ObjectEntity.Chapters[i].ID)
				{
					lessionTxt.Text = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters[i].Name;
					if (PrepareLessionsViewModel.Instance.ObjectEntity.Chapters[i].Status == 2)//备课完成
					{
						zc_BT.Visibility = Visibility.Collapsed;
					}
				}
			}

			// Both panels are cleared first, so a repeated Loaded event rebuilds the buttons
			// instead of adding duplicates.
			fileResourceBtnSP.Children.Clear();
			upResButtonWP.Children.Clear();
			// With no resource types there would be no first button for lastResButton, so the view
			// warns the user and returns to the chapter list.
			if (PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType.Count == 0)
			{
				MessageAlert alert = new MessageAlert(0, "提示", "数据错误，请稍后再试！");
				alert.ShowDialog();
				ReturnToChapters_Click(null, null);
				return;
			}
			// Each type gets two buttons that carry the same ID in Tag: one in the left filter
			// strip and one in the upload type chooser.
			for (int i = 0; i < PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType.Count; i++)
			{
				fileResourceBtnSP.Children.Add(CreateTypeBtn(PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].ID, PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].Name));
				upResButtonWP.Children.Add(CreateUploadTypeBtn(PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].ID, PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].Name));
			}
			// The first type becomes the active filter. This must happen before ToGetAllData,
			// which reads this button's Tag.
			lastResButton = fileResourceBtnSP.Children[0] as Border;
			if (StaticVariables.GetThemeInUse() == Theme.Blue)
			{
				lastResButton.Background = new SolidColorBrush(Color.FromArgb(255, 53, 167, 255));
			}
			else
			{
				lastResButton.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
			}
			(lastResButton.Child as TextBlock).Foreground = new SolidColorBrush(Colors.White);
			ToGetAllData();

			// Keeps chapters whose Path starts with the book ID followed by a comma and whose Unit
			// is 2. With BookID 12, the path "12,34" matches and "123,4" does not, because of the
			// comma.
			charpterlist = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Where(a => { return a.Path.IndexOf(PrepareLessionsViewModel.Instance.BookID + ",") == 0 && a.Unit == 2; }).ToList();
			for (int i = 0; i < charpterlist.Count; i++)
			{
				if (PrepareLessionsViewModel.Instance.CharpterID == charpterlist[i].ID)
				{
					index = i;
					break;
				}
			}



		}
		#region 创建资源分类按钮
		/// <summary>
		/// 创建资源分类按钮
		/// </summary>
		/// <param name="id">资源分类按钮的ID</param>
		/// <param name="name">资源分类按钮的名称</param>
		/// <returns>资源分类按钮</returns>
		private Border CreateTypeBtn(int id, string name)
		{
			// Tag holds the boxed int ID. ToGetAllData, ToGetFiles and ChangeRes_Click read it
			// back with Convert.ToInt32.
			Border border = new Border()
			{
				Tag = id,
				Width = 65,
				Height = 35,
				Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235)),
				BorderBrush = new SolidColorBrush(Color.FromArgb(255, 219, 214, 195)),
				BorderThickness = new Thickness(1),
				Cursor = Cursors.Hand
			};
			// Clicking the button makes it the active filter and reloads only the left-hand list.
			border.MouseLeftButtonDown += ChangeRes_Click;
			border.Child = new TextBlock()
			{
				Text = name,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Center
			};
			return border;
		}
		#endregion
		#region 创建上传资源分类按钮
		/// <summary>
		/// 创建上传资源分类按钮
		/// </summary>
		/// <param name="id">资源分类按钮的ID</param>
		/// <param name="name">资源分类按钮的名称</param>
		/// <returns>资源分类按钮</returns>
		private Border CreateUploadTypeBtn(int id, string name)
		{
			// Hovering recolours the button, and clicking records its ID as the upload type and
			// moves the upload panel to its file-picking step.
			Border border = new Border()
			{
				Tag = id,
				Width = 90,
				Height = 35,
				Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 195)),
				BorderBrush = new SolidColorBrush(Color.FromArgb(255, 202, 194, 166)),
				BorderThickness = new Thickness(1),
				Cursor = Cursors.Hand,
				Margin = new Thickness(5)
			};
			border.MouseMove += Mouse_In;
			border.MouseLeave += Mouse_Out;
			border.MouseLeftButtonDown += SetUploadRes_Click;
			border.Child = new TextBlock()
			{
				Text = name,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Center
			};
			return border;
		}
		#endregion

		#region 获取所有资源数据
		/// <summary>
		/// Resets all selection state and reloads the lesson. It removes the right-hand cards,
		/// empties the three dictionaries and the left list, resets the date to today, unmarks the
		/// periods and then starts GetFilesInLession.
		/// </summary>
		private void ToGetAllData()
		{
			// The cards have to be removed from documentWP through the dictionary before the
			// dictionary is cleared, or they would stay on screen with no entry.
			List<string> allkeys = selectFileBordersDic.Keys.ToList();
			for (int i = 0; i < allkeys.Count; i++)
			{
				documentWP.Children.Remove(selectFileBordersDic[allkeys[i]]);
			}
			selectFileBordersDic.Clear();
			selectFileLeftBordersDic.Clear();
			selectFilesDic.Clear();
			res_SP.Children.Clear();

			selectData.SelectedDate = DateTime.Now;
			// The periods are set back to white because SelectTime_Click treats a white background
			// as "not selected".
			for (int i = 0; i < selectTimeList.Count; i++)
			{
				selectTimeList[i].Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
			}

			selectTimeList.Clear();

			lastResID = Convert.ToInt32(lastResButton.Tag);

			GetFilesInLession();
		}
		#endregion
		#region 获取计划表中资源文件（包含备课）
		/// <summary>
		/// Reloads only the left-hand list for the current type and resource source. Files already
		/// chosen on the right are kept.
		/// </summary>
		private void ToGetFiles()
		{
			try
			{
				res_SP.Children.Clear();
				// The type ID is captured here on the UI thread, before the worker thread starts.
				lastResID = Convert.ToInt32(lastResButton.Tag);
				Thread thread = new Thread(new ThreadStart(() =>
				{
					PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Visible;
					GetLeftFilesData();
					PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
				}));
				thread.IsBackground = true;
				thread.Start();
			}
			catch (Exception ex)
			{
				Application.Current.Dispatcher.BeginInvoke(new Action(() =>
				{
					StaticVariables.LogException("PrepareLession->ToGetFiles", ex.Message);
				}), null);
			}
		}
		/// <summary>
		/// Runs on a worker thread. It fetches the files into ObjectEntity.CharpterFiles, then
		/// builds one row per file on the dispatcher.
		/// </summary>
		private void GetLeftFilesData()
		{
			try
			{
				PrepareLessionsViewModel.Instance.GetLessionResourceFiles(lastResID, PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId.ToString(), PrepareLessionsViewModel.Instance.CharpterID, PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID);
				Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					{
						res_SP.Children.Clear();
						foreach (HQ_PrepareLession_DocumentFile d in PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles)
						{
							try
							{
								// Entries with no web path get no row.
								if (string.IsNullOrEmpty(d.WebPath))
								{
									continue;
								}
								// Paths whose last four characters contain "null", such as
								// ".../null", are skipped. A path shorter than four characters
								// makes Substring throw, which the catch below logs for that entry
								// alone, and the loop carries on.
								if (d.WebPath.Substring(d.WebPath.Length - 4).Contains("null"))
								{
									continue;
								}
								// CreateDocument checks selectFileBordersDic, so rows for files
								// that are already chosen appear highlighted.
								res_SP.Children.Add(CreateDocument(d.ID, d.Name, d.ViewNum, d.DownloadNum, d.SizeNum, d.FileType, d.WebPath));
							}
							catch (Exception ex)
							{
								Application.Current.Dispatcher.BeginInvoke(new Action(() =>
									{
										StaticVariables.LogException("PrepareLession->GetLeftFilesData", ex.Message);
									}), null);
							}
						}
						sv.ScrollToTop();
					}), null);
			}
			catch (Exception ex)
			{
				Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					{
						StaticVariables.LogException("PrepareLession->GetLeftFilesData", ex.Message);
					}), null);
			}
		}
		/// <summary>
		/// Starts the full lesson load on a worker thread. It takes a new load number first, so
		/// that a later load makes the results of an earlier one stale.
		/// </summary>
		private void GetFilesInLession()
		{
			// If the user presses "next" twice quickly, loads 1 and 2 both run, but callbacks from
			// load 1 see lessionLoad = 2 and discard their results.
			int load = ++lessionLoad;
			Thread thread = new Thread(new ThreadStart(() =>
			{
				try
				{
					PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Visible;
					// Earlier selections are restored only when the chapter already has a
					// preparation record.
					if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))//已备过课
					{
						PrepareLessionsViewModel.Instance.GetPrepareLessionSelectFile(PrepareLessionsViewModel.Instance.PrepareID);
						Application.Current.Dispatcher.BeginInvoke(new Action(() =>
						{
							if (load != lessionLoad)
							{
								return;
							}
							foreach (HQ_PrepareLession_DocumentFile d in PrepareLessionsViewModel.Instance.ObjectEntity.DocumentSelectedFiles)
							{
								// Files with no ID get a "Temp_" key made from a GUID so the
								// dictionaries can hold them. GetSubmitData later sends an empty
								// RefID for these.
								if (string.IsNullOrEmpty(d.ID))
								{
									d.ID = "Temp_" + System.Guid.NewGuid();
								}
								Border b = CreateSelectDocument(d.ID, d.Name, d.FileType.ToLower(), d.WebPath, d.IsSelf);
								// Inserting at index 0 puts each card before the ones added
								// earlier.
								documentWP.Children.Insert(0, b);
								// IDs must be unique among the restored files, because
								// Dictionary.Add throws on a duplicate key.
								selectFileBordersDic.Add(d.ID, b);
								selectFilesDic.Add(d.ID, d);
							}
							dsv.ScrollToTop();
						}), null);
					}
					// This dispatcher callback is queued after the restore callback above at the
					// same priority. The restored cards are therefore registered before the left
					// rows are built, so those rows show as selected.
					GetLeftFilesData();

					GetLessionDay(load);

					PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
				}
				catch (Exception ex)
				{
					PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
					Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					{
						StaticVariables.LogException("PrepareLession->GetFilesInLession", ex.Message);
					}), null);
				}
			}));
			thread.IsBackground = true;
			thread.Start();
		}
		

		/// <summary>
		/// Fetches the saved class periods for the preparation record and marks the matching period
		/// borders. Like the file restore, it discards its results if a newer load has started.
		/// </summary>
		private void GetLessionDay(int load)
		{
			try
			{
				if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))//已备过课
				{
					List<PrepareLessionSubmit_Day> dlist = PrepareLessionsViewModel.Instance.GetPrepareLessionDays(PrepareLessionsViewModel.Instance.PrepareID);
					Application.Current.Dispatcher.BeginInvoke(new Action(() =>
						{
							if (load != lessionLoad)
							{
								return;
							}
							string lessonValue = string.Empty;
							for (int i = 0; i < dlist.Count; i++)
							{

								// There is only one date picker, so when several days are saved
								// the date of the last one stays shown.
								selectData.SelectedDate = Convert.ToDateTime(dlist[i].LessonDate);
								// The lookup key has the same "WeekID,SectionID" form as the
								// period border Tags, for example "3,2".
								lessonValue = dlist[i].WeekID + "," + dlist[i].SectionID;
								// The scan starts at the second child of daySP. Every child from
								// there on must be a StackPanel of Borders that each have a
								// non-null Tag.
								for (int j = 1; j < daySP.Children.Count; j++)
								{
									StackPanel sp = daySP.Children[j] as StackPanel;
									for (int k = 0; k < sp.Children.Count; k++)
									{
										Border b = sp.Children[k] as Border;
										if (b.Tag.ToString() == lessonValue)
										{
											if (StaticVariables.GetThemeInUse() == Theme.Blue)
											{
												b.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
											}
											else
											{
												b.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
											}
											// The marked borders join selectTimeList, which
											// SelectTime_Click and GetSubmitData work from.
											selectTimeList.Add(b);
										}
									}
								}
							}
						}), null);
				}
			}
			catch (Exception ex)
			{
				Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					{
						StaticVariables.LogException("PrepareLession->GetLessionDay", ex.Message);
					}), null);
			}
		}
		#endregion
		#region 资源分类被改变
		/// <summary>
		/// A source ID of 0 is ignored. Otherwise the view stores the new source and reloads only
		/// the left list.
		/// </summary>
		private void ResouceSelect_Change(int idselect,int classid)
		{
			if (idselect != 0)
			{
				PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId = idselect;
				ToGetFiles();
			}
		}
		#endregion

		#region 鼠标划入分类资源分类按钮
		/// <summary>
		/// Hover colour that matches the active theme. Mouse_Out restores a fixed beige.
		/// </summary>
		private void Mouse_In(object sender, MouseEventArgs e)
		{
			Border b = sender as Border;
			if (StaticVariables.GetThemeInUse() == Theme.Blue)
			{
				b.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
			}
			else
			{
				b.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
			}
		}
		#endregion
		#region 鼠标划出分类资源分类按钮
		/// <summary>
		/// Sets the fixed beige that the preview and download buttons are created with.
		/// </summary>
		private void Mouse_Out(object sender, MouseEventArgs e)
		{
			Border b = sender as Border;
			b.Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194));
		}
		#endregion
		#region 资源选中事件
		/// <summary>
		/// Toggles a left-hand file on or off, using a white background to mean "not selected".
		/// Selecting looks up the file by its ID in CharpterFiles, stamps it with the current
		/// source and type, and adds it to all three dictionaries and to the right-hand panel.
		/// Deselecting undoes each of these steps.
		/// </summary>
		private void SetRes_Selected(object sender, MouseButtonEventArgs e)
		{
			Border b = sender as Border;
			SolidColorBrush scb = b.Background as SolidColorBrush;
			string tag = b.Tag.ToString();
			if (scb.Color.R == 255 && scb.Color.G == 255 && scb.Color.B == 255)
			{
				if (StaticVariables.GetThemeInUse() == Theme.Blue)
				{
					b.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
				}
				else
				{
					b.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
				}

				for (int i = 0; i < PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles.Count; i++)
				{
					
					// The key check stops the same file from getting a second card and a second
					// dictionary entry.
					if (tag == PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles[i].ID && !selectFileBordersDic.ContainsKey(tag))
					{
						HQ_PrepareLession_DocumentFile d = PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles[i];
						// ComeTo and ClassID record where the file was chosen from. GetSubmitData
						// sends them as ComtoType and ClassID.
						d.ComeTo = PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId.ToString();
						d.ClassID = lastResButton.Tag.ToString();
						Border border = CreateSelectDocument(d.ID, d.Name, d.FileType.ToLower(), d.WebPath, d.IsSelf);
						documentWP.Children.Insert(0, border);

						selectFileBordersDic.Add(d.ID, border);
						selectFilesDic.Add(d.ID, d);

						if (!selectFileLeftBordersDic.ContainsKey(tag))
						{
							// The toggle is remembered so that DelSelectFile_Click can set it back
							// to white when the card is closed.
							selectFileLeftBordersDic.Add(d.ID, b);
						}

						break;
					}
				}
			}
			else
			{
				b.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
				documentWP.Children.Remove(selectFileBordersDic[tag]);
				selectFileBordersDic.Remove(tag);
				selectFilesDic.Remove(tag);
				if (selectFileLeftBordersDic.ContainsKey(tag))
				{
					selectFileLeftBordersDic.Remove(tag);
				}
			}
		}
		#endregion

		#region 打开上课时间表
		/// <summary>
		/// Opens or closes the timetable. While it is open, only the button's bottom corners are
		/// rounded so that it joins the panel.
		/// </summary>
		private void OpenLessionTable_Click(object sender, MouseButtonEventArgs e)
		{
			if (lessionTimeTable.Visibility == Visibility.Collapsed)
			{
				lessionTimeTable.Visibility = Visibility.Visible;
				lessionTimeTable_line.Visibility = Visibility.Visible;
				lessionTableBT.CornerRadius = new CornerRadius(0, 0, 5, 5);
			}
			else
			{
				lessionTimeTable.Visibility = Visibility.Collapsed;
				lessionTimeTable_line.Visibility = Visibility.Collapsed;
				lessionTableBT.CornerRadius = new CornerRadius(5);
			}
		}
		#endregion
		#region 上课时间表，onmouseleave
		/// <summary>
		/// Leaving the timetable area closes it and restores the button's rounded corners.
		/// </summary>
		private void CloseTime_Leave(object sender, MouseEventArgs e)
		{
			lessionTimeTable.Visibility = Visibility.Collapsed;
			lessionTimeTable_line.Visibility = Visibility.Collapsed;
			lessionTableBT.CornerRadius = new CornerRadius(5);
		}
		#endregion
		#region 选择上课时间
		/// <summary>
		/// Toggles a class period, again with white meaning "not selected". The Tag of each marked
		/// border, in "WeekID,SectionID" form, is later split by GetSubmitData.
		/// </summary>
		private void SelectTime_Click(object sender, MouseButtonEventArgs e)
		{
			Border b = sender as Border;
			SolidColorBrush scb = b.Background as SolidColorBrush;
			string tag = b.Tag.ToString();
			if (scb.Color.R == 255 && scb.Color.G == 255 && scb.Color.B == 255)
			{
				if (StaticVariables.GetThemeInUse() == Theme.Blue)
				{
					b.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
				}
				else
				{
					b.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
				}
				selectTimeList.Add(b);
			}
			else
			{
				b.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
				selectTimeList.Remove(b);
			}
		}
		#endregion
		#region 课程资源列表Item
		/// <summary>
		/// 课程资源列表Item
		/// </summary>
		/// <param name="id">资源ID</param>
		/// <param name="txt">资源名称</param>
		/// <param name="viewNum">资源的浏览量</param>
		/// <param name="downloadNum">资源的下载量</param>
		/// <param name="sizeNum">资源的大小</param>
		/// <param name="fileType">文件类型</param>
		/// <param name="path">文件在Web服务器上的路径</param>
		/// <returns>课程资源列表Item</returns>
		private Grid CreateDocument(string id, string txt, string viewNum, string downloadNum, string sizeNum, string fileType, string path)
		{
			// Builds one 109-pixel row of the left list: a round select toggle, a file-type icon,
			// the underlined name (click to preview), counters for views, downloads and size, and
			// preview and download buttons.
			Grid g = new Grid()
			{
				Height = 109,
				Margin = new Thickness(10, 0, 10, 0),
			};
			Border prepBtn = new Border()
			{
				Width = 30,
				Height = 30,
				Background = new SolidColorBrush(Colors.White),
				BorderBrush = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
				BorderThickness = new Thickness(2),
				CornerRadius = new CornerRadius(15),
				HorizontalAlignment = HorizontalAlignment.Left,
				Cursor = Cursors.Hand,
				Tag = id,
				Child = new Image()
				{
					Source = LoadImage("../Image/res_selected.png"),
					Width = 18,
					Height = 14
				}
			};
			// A file that is already chosen starts highlighted, and its toggle is registered so
			// that closing the card on the right sets this toggle back to white.
			if (selectFileBordersDic.ContainsKey(id))
			{
				if (StaticVariables.GetThemeInUse() == Theme.Blue)
				{
					prepBtn.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
				}
				else
				{
					prepBtn.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
				}

				if (!selectFileLeftBordersDic.ContainsKey(id))
				{
					selectFileLeftBordersDic.Add(id, prepBtn);
				}
			}
			prepBtn.MouseLeftButtonDown += SetRes_Selected;
			g.Children.Add(prepBtn);

			Image img = new Image()
			{
				Source = LoadImage(GetFileTypePath(fileType)),
				Width = 53,
				Height = 69,
				HorizontalAlignment = HorizontalAlignment.Left,
				Margin = new Thickness(35, 0, 0, 0)
			};
			g.Children.Add(img);

			StackPanel sp = new StackPanel()
			{
				Margin = new Thickness(110, 0, 0, 0),
				VerticalAlignment = VerticalAlignment.Center
			};
			TextBlock tb = new TextBlock()
			{
				Text = txt,
				TextTrimming = TextTrimming.WordEllipsis,
				Margin = new Thickness(0, 0, 75, 0),
				TextDecorations = TextDecorations.Underline,
				Cursor = Cursors.Hand,
				Tag = path,
			};
			// The name link carries only the path in its Tag, so PrevFiles_Click takes the name
			// from the link's Text.
			tb.MouseLeftButtonDown += PrevFiles_Click;
			ToolTipService.SetToolTip(tb, txt);
			sp.Children.Add(tb);

			StackPanel spFeatureParam = new StackPanel()
			{
				Orientation = System.Windows.Controls.Orientation.Horizontal,
				Margin = new Thickness(0, 10, 0, 0)
			};
			spFeatureParam.Children.Add(new TextBlock()
			{
				Text = "浏览：",
				FontSize = 12
			});
			spFeatureParam.Children.Add(new TextBlock()
			{
				Text = viewNum,
				FontSize = 12
			});
			spFeatureParam.Children.Add(new TextBlock()
			{
				Text = "下载：",
				FontSize = 12,
				Margin = new Thickness(5, 0, 0, 0)
			});
			spFeatureParam.Children.Add(new TextBlock()
			{
				Text = downloadNum,
				FontSize = 12
			});
			spFeatureParam.Children.Add(new TextBlock()
			{
				Text = "大小：",
				FontSize = 12,
				Margin = new Thickness(5, 0, 0, 0)
			});
			spFeatureParam.Children.Add(new TextBlock()
			{
				Text = sizeNum,
				FontSize = 12
			});
			sp.Children.Add(spFeatureParam);
			g.Children.Add(sp);

			StackPanel spToolBtn = new StackPanel()
			{
				Orientation = System.Windows.Controls.Orientation.Horizontal,
				HorizontalAlignment = HorizontalAlignment.Right
			};
			// The Tag holds the name and the path joined by "##**##", which PrevFiles_Click splits
			// apart.
			Border borderPrev = new Border()
			{
				Width = 32,
				Height = 32,
				CornerRadius = new CornerRadius(15),
				Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
				Cursor = Cursors.Hand,
				Tag = txt + "##**##" + path,
				Child = new Image()
				{
					Source = LoadImage("../Image/check_charpter.png"),
					Width = 19,
					Height = 13
				}
			};
			borderPrev.MouseMove += Mouse_In;
			borderPrev.MouseLeave += Mouse_Out;
			borderPrev.MouseLeftButtonDown += PrevFiles_Click;
			spToolBtn.Children.Add(borderPrev);

			// The download button's Tag is the full path, which DownloadFile_Click uses both as
			// the URL and as the source of the file name.
			Border borderDown = new Border()
			{
				Width = 32,
				Height = 32,
				CornerRadius = new CornerRadius(15),
				Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
				Cursor = Cursors.Hand,
				Margin = new Thickness(10, 0, 0, 0),
				Tag = path
			};
			// DownloadFile_Click reads these children by position: the ring Border at 0, the Image
			// at 1 and the TextBlock at 2. Their order must not change.
			Grid gridDown = new Grid();
			SolidColorBrush scb = new SolidColorBrush(Color.FromArgb(255, 0, 128, 192));
			// The Base theme uses a different shade of blue for the progress ring.
			if (StaticVariables.GetThemeInUse() == Theme.Base)
			{
				scb = new SolidColorBrush(Color.FromArgb(255, 20, 107, 174));
			}
			// The ring starts at zero size and grows with download progress.
			gridDown.Children.Add(new Border()
			{
				Width = 0,
				Height = 0,
				CornerRadius = new CornerRadius(15),
				Background = scb
			});
			gridDown.Children.Add(new Image()
			{
				Source = LoadImage("../Image/download_charpter.png"),
				Width = 11,
				Height = 14
			});
			gridDown.Children.Add(new TextBlock()
			{
				Text = "",
				Foreground = new SolidColorBrush(Colors.LightGray),
				FontSize = 10,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Center
			});
			borderDown.Child = gridDown;
			borderDown.MouseMove += Mouse_In;
			borderDown.MouseLeave += Mouse_Out;
			borderDown.MouseLeftButtonUp += DownloadFile_Click;
			spToolBtn.Children.Add(borderDown);
			g.Children.Add(spToolBtn);

			return g;
		}

        /// <summary>
        /// Formats a byte count given as a string. Convert.ToInt64 throws on text that is not
        /// numeric.
        /// </summary>
        private string CountFileSize(string size)
        {
            long fsize = Convert.ToInt64(size);
            string filesize = string.Empty;
            // Worked values: "512" gives "512B", "1536" gives 1536 / 1024.0 = "1.5KB", "1048576"
            // gives "1MB", and "3000000" gives "2.86102294921875MB", with no rounding.
            if (fsize < 1024)
            {
                filesize = size + "B";
            }
            else if (fsize == 1024)
            {
                filesize = "1KB";
            }
            else if (fsize > 1024 && fsize < 1048576)
            {
                filesize = Convert.ToString(fsize / 1024.0) + "KB";
            }
            else if (fsize == 1048576)
            {
                filesize = "1MB";
            }
            else if (fsize > 1048576)
            {
                    filesize = Convert.ToString(fsize / (1024.0 * 1024.0)) + "MB";
                }
            return filesize;
        }
		#endregion
		#region 备课选择的课程资源列表Item
		/// <summary>
		/// 备课选择的课程资源列表Item
		/// </summary>
		/// <param name="id">课程资源ID</param>
		/// <param name="txt">文件名</param>
		/// <param name="fileType">文件类型</param>
		/// <param name="path">文件在Web服务器上的路径</param>
		/// <param name="isself">是否为自己上传的</param>
		/// <returns></returns>
		private Border CreateSelectDocument(string id, string txt, string fileType, string path, bool isself)
		{
			// Builds a right-hand card. Its Tag is the file ID that DelSelectFile_Click finds
			// through the close image's parents (Image, then Grid, then this Border), so that
			// nesting has to stay as it is.
			Border doc = new Border()
			{
				Width = borderWidth,
				Height = 110,
				Tag = id,
				Margin = new Thickness(5),
				CornerRadius = new CornerRadius(10),
				Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235))
			};
			Grid g = new Grid();
			Image img = new Image()
			{
				Source = LoadImage(GetFileTypePath(fileType)),
				Width = 53,
				Height = 69,
				HorizontalAlignment = HorizontalAlignment.Left,
				Margin = new Thickness(15, 0, 0, 0)
			};
			g.Children.Add(img);

			StackPanel sp = new StackPanel()
			{
				Margin = new Thickness(80, 0, 0, 0),
				VerticalAlignment = VerticalAlignment.Center
			};
			TextBlock tb = new TextBlock()
			{
				Text = txt,
				TextTrimming = TextTrimming.WordEllipsis,
				TextDecorations = TextDecorations.Underline,
				Cursor = Cursors.Hand,
				Tag = path
			};
			tb.MouseLeftButtonDown += PrevFiles_Click;
			ToolTipService.SetToolTip(tb, txt);
			sp.Children.Add(tb);

			StackPanel spFeatureParam = new StackPanel()
			{
				Orientation = System.Windows.Controls.Orientation.Horizontal,
				Margin = new Thickness(0, 10, 0, 0)
			};
			Border borderPrev = new Border()
			{
				Width = 32,
				Height = 32,
				CornerRadius = new CornerRadius(15),
				Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
				Cursor = Cursors.Hand,
				Tag = txt + "##**##" + path,
				Child = new Image()
				{
					Source = LoadImage("../Image/check_charpter.png"),
					Width = 19,
					Height = 13
				}
			};
			borderPrev.MouseMove += Mouse_In;
			borderPrev.MouseLeave += Mouse_Out;
			borderPrev.MouseLeftButtonDown += PrevFiles_Click;
			spFeatureParam.Children.Add(borderPrev);

			Border borderDown = new Border()
			{
				Width = 32,
				Height = 32,
				Margin = new Thickness(10, 0, 0, 0),
				CornerRadius = new CornerRadius(15),
				Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
				Cursor = Cursors.Hand,
				Tag = path
			};
			// These children are read by index in DownloadFile_Click, as in CreateDocument: the
			// ring, then the icon, then the percentage text.
			Grid gridDown = new Grid();
			SolidColorBrush scb = new SolidColorBrush(Color.FromArgb(255, 0, 128, 192));
			if (StaticVariables.GetThemeInUse() == Theme.Base)
			{
				scb = new SolidColorBrush(Color.FromArgb(255, 20, 107, 174));
			}
			gridDown.Children.Add(new Border()
			{
				Width = 0,
				Height = 0,
				CornerRadius = new CornerRadius(15),
				Background = scb
			});
			gridDown.Children.Add(new Image()
			{
				Source = LoadImage("../Image/download_charpter.png"),
				Width = 11,
				Height = 14
			});
			gridDown.Children.Add(new TextBlock()
			{
				Text = "",
				Foreground = new SolidColorBrush(Colors.White),
				FontSize = 10,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Center
			});
			borderDown.Child = gridDown;
			borderDown.MouseMove += Mouse_In;
			borderDown.MouseLeave += Mouse_Out;
			borderDown.MouseLeftButtonUp += DownloadFile_Click;
			spFeatureParam.Children.Add(borderDown);
			sp.Children.Add(spFeatureParam);
			g.Children.Add(sp);

			// The close image has to stay a direct child of g, which is the child of doc, for the
			// parent lookup in DelSelectFile_Click to work.
			Image closeImg = new Image()
			{
				Source = LoadImage("../Image/closeDocument.png"),
				Cursor = Cursors.Hand,
				Width = 12,
				Height = 12,
				HorizontalAlignment = HorizontalAlignment.Right,
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0, 5, 10, 0)
			};
			closeImg.MouseLeftButtonDown += DelSelectFile_Click;
			g.Children.Add(closeImg);
			doc.Child = g;
			return doc;
		}
		#endregion

		/// <summary>
		/// Opens a preview. The sender is either a TextBlock whose Tag is the path and whose Text
		/// is the name, or a Border whose Tag holds "name##**##path". A fixed host prefix is
		/// removed from the path before it is encoded.
		/// </summary>
		private void PrevFiles_Click(object sender, MouseButtonEventArgs e)
		{
			string filePath = string.Empty;
			string fileName = "";
			Border b = sender as Border;
			if (b == null)
			{
				TextBlock tb = sender as TextBlock;
				filePath = Convert.ToString(tb.Tag).Replace("http://go.lessonhub.example", "");
				fileName = tb.Text;
			}
			else
			{
				if (b.Tag != null)
				{
					// For "plan.ppt##**##/files/a.ppt" this gives the name "plan.ppt" and the path
					// "/files/a.ppt". If the name is empty, RemoveEmptyEntries leaves a single
					// item, which is taken as the path.
					string[] nameAndPath = b.Tag.ToString().Replace("http://go.lessonhub.example", "").Split(new string[] { "##**##" }, StringSplitOptions.RemoveEmptyEntries);
					if (nameAndPath.Length < 2)
					{
						filePath = Convert.ToString(nameAndPath[0]);
					}
					else
					{
						filePath = Convert.ToString(nameAndPath[1]);
						fileName = nameAndPath[0];
					}
				}
			}
			PostilName = fileName;
			// Whole seconds since the Unix epoch, with the epoch converted to local time.
			Int64 timestamp = (Int64)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds;
			HQAes aes = new HQAes()
			{
				SignKey = "YOUR_SIGN_KEY",
			};
			// The path has its colons and slashes percent-encoded, is joined with a fixed
			// separator string and the timestamp, and the result is encoded by HQAes into the
			// access token.
			string accesstoken = aes.Encode(filePath.Replace(":", "%3a").Replace("/", "%2f") + "*YOUR_TOKEN_SALT*" + timestamp);
			PostilPath = StaticVariables.GetUriByKey("ViewOnlineAdd") + "preView.htm?accessToken=" + accesstoken;
			// Loads the Postil module and calls LoadBlackBoard with the load result. The static
			// fields hold the name and URL until then.
			LoadModule.LoadModuleMethod("BrataTix.Module.Postil", LoadBlackBoard);
		}
		/// <summary>
		/// Publishes the name and then the URL as an object array, but only after a successful
		/// module load. Subscribers depend on this order.
		/// </summary>
		public void LoadBlackBoard(bool res)
		{
			if (res)
			{
				object[] parameters = { PostilName, PostilPath };
				PrepareLessionsViewModel.Instance.eventAggregator.GetEvent<BrataTix.Common.Events.StartPostilFromPrepareLessionsEvent>().Publish(parameters);
			}
		}
		/// <summary>
		/// Asks where to save the file, then downloads it asynchronously, drawing progress as a
		/// growing ring and a percentage on the button.
		/// </summary>
		private void DownloadFile_Click(object sender, MouseButtonEventArgs e)
		{
			Border border = sender as Border;
			Border borderD = ((border.Child as Grid).Children[0] as Border);
			Image img = ((border.Child as Grid).Children[1] as Image);
			TextBlock tb = ((border.Child as Grid).Children[2] as TextBlock);
			string downloadPath = Convert.ToString(border.Tag);
			if (!String.IsNullOrEmpty(downloadPath))
			{
				string[] arrPath = downloadPath.Split(new char[] { '/' });
				// The file name is the last path segment, and the type is whatever follows its
				// last dot. For ".../files/plan.pptx" the filter becomes "pptx files
				// (*.pptx)|*.pptx". With no dot, pos is −1 and the whole name is used as the type.
				string fileName = arrPath[arrPath.Length - 1];
				int pos = fileName.LastIndexOf('.');
				string fileType = fileName.Substring(pos + 1, fileName.Length - pos - 1);

				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.FileName = StaticVariables.TrimSpecialWord(fileName);
				saveFileDialog.Filter = fileType + " files (*." + fileType + ")|*." + fileType;
				saveFileDialog.AutoUpgradeEnabled = false;
				if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The click handler is detached so the button cannot start a second download
					// of the same file. One of the two handlers below attaches it again.
					border.MouseLeftButtonUp -= DownloadFile_Click;
					img.Visibility = Visibility.Collapsed;
                    WebClient client = new WebClient();
                    bool downFinished = false;
                    // At 50% the ring is 32 × 50 / 100 = 16 pixels square and the text reads
                    // "50%".
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler((a, b) =>
                    {
                        // downFinished makes sure the reset and the message happen only once,
                        // whichever handler reaches the end first.
                        if (b.ProgressPercentage == 100 && !downFinished)
                        {
                            borderD.Width = 0;
                            borderD.Height = 0;
                            tb.Text = string.Empty;
                            border.MouseLeftButtonUp += DownloadFile_Click;
                            img.Visibility = Visibility.Visible;
                            downFinished = true;
                            MessageAlert alert = new MessageAlert(0, "下载文件", "下载完成！");
                            alert.ShowDialog();
                        }
                        else if (b.ProgressPercentage < 100)
                        {
                            tb.Text = b.ProgressPercentage + "%";
                            borderD.Width = 32 * Convert.ToDouble(b.ProgressPercentage) / 100;
                            borderD.Height = 32 * Convert.ToDouble(b.ProgressPercentage) / 100;
                        }
                    });
                    // A download that fails, or whose server gives no length so progress never
                    // reaches 100, ends here: the button comes back and the outcome is shown.
                    client.DownloadFileCompleted += ((a, b) =>
                    {
                        if (!downFinished)
                        {
                            borderD.Width = 0;
                            borderD.Height = 0;
                            tb.Text = string.Empty;
                            border.MouseLeftButtonUp += DownloadFile_Click;
                            img.Visibility = Visibility.Visible;
                            downFinished = true;
                            MessageAlert alert = new MessageAlert(0, "下载文件", b.Error == null && !b.Cancelled ? "下载完成！" : "下载失败！请稍后再试！");
                            alert.ShowDialog();
                        }
                    });
                    client.DownloadFileAsync(new Uri(downloadPath), saveFileDialog.FileName);
				}
			}
		}
		/// <summary>
		/// 获取文件类型图片的URL
		/// </summary>
		/// <param name="type">文件类型</param>
		/// <returns>文件类型图片的URL</returns>
		private string GetFileTypePath(string type)
		{
			// Maps a file extension to its icon path. A leading dot is removed first, so ".docx"
			// gives "../Image/file/docx.png". Matching is case-sensitive, and an unknown type
			// returns the bare folder path.
			string path = "../Image/file/";
			if (type.IndexOf(".") == 0)
			{
				type = type.Substring(1);
			}
			switch (type)
			{
				case "3gp":
					path += "3gp.png";
					break;
				case "avi":
					path += "avi.png";
					break;
				case "bmp":
					path += "bmp.png";
					break;
				case "doc":
					path += "doc.png";
					break;
				case "docx":
					path += "docx.png";
					break;
				case "txt":
					path += "txt.png";
					break;
				case "flv":
					path += "flv.png";
					break;
				case "gif":
					path += "gif.png";
					break;
				case "jpeg":
					path += "jpeg.png";
					break;
				case "jpg":
					path += "jpg.png";
					break;
				case "png":
					path += "png.png";
					break;
				case "mp3":
					path += "mp3.png";
					break;
				case "mp4":
					path += "mp4.png";
					break;
				case "mpg":
					path += "mpg.png";
					break;
				case "pdf":
					path += "pdf.png";
					break;
				case "ppt":
					path += "ppt.png";
					break;
				case "pptx":
					path += "pptx.png";
					break;
				case "psd":
					path += "psd.png";
					break;
				case "rar":
					path += "rar.png";
					break;
				case "rm":
					path += "rm.png";
					break;
				case "rmvb":
					path += "rmvb.png";
					break;
				case "swf":
					path += "swf.png";
					break;
				case "wma":
					path += "wma.png";
					break;
				case "wmv":
					path += "wmv.png";
					break;
				case "xls":
					path += "xls.png";
					break;
				case "xlsx":
					path += "xlsx.png";
					break;
				case "zip":
					path += "zip.png";
					break;
				default:
					break;
			}
			return path;
		}
		/// <summary>
		/// Accepts both relative and absolute URIs.
		/// </summary>
		private BitmapImage LoadImage(string url)
		{
			return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
		}

		#region 回到章节Frame
		/// <summary>
		/// Returns to the chapter list through the window held by the view model.
		/// </summary>
		private void ReturnToChapters_Click(object sender, MouseButtonEventArgs e)
		{
			PrepareLessionsViewModel.Instance.CurruntWin.ChangeFrameToCharpter();
		}
		#endregion
		#region 切换左侧资源
		/// <summary>
		/// Puts the previous type button back to its idle colours, highlights the clicked one and
		/// makes it lastResButton. It then reloads the left list without touching the selections on
		/// the right.
		/// </summary>
		private void ChangeRes_Click(object sender, MouseButtonEventArgs e)
		{
			lastResButton.Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235));
			(lastResButton.Child as TextBlock).Foreground = new SolidColorBrush(Color.FromArgb(255, 87, 87, 85));
			Border b = sender as Border;
			if (StaticVariables.GetThemeInUse() == Theme.Blue)
			{
				b.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
			}
			else
			{
				b.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
			}
			(b.Child as TextBlock).Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
			lastResButton = b;
			btType_id = Convert.ToInt32(b.Tag);
			ToGetFiles();
		}
		#endregion
		#region 删除选中的资源
		/// <summary>
		/// 删除选中的资源
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">MouseButtonEventArgs</param>
		private void DelSelectFile_Click(object sender, MouseButtonEventArgs e)
		{
			// Walks from the clicked image to the card Border to find the file ID stored in its
			// Tag.
			string key = ((((sender as Image).Parent as Grid).Parent as Border).Tag.ToString());
			if (selectFileBordersDic.ContainsKey(key))
			{
				documentWP.Children.Remove(selectFileBordersDic[key]);
				selectFileBordersDic.Remove(key);
				selectFilesDic.Remove(key);
			}
			// The left toggle is set back to white so that SetRes_Selected treats the file as
			// unselected the next time it is clicked.
			if (selectFileLeftBordersDic.ContainsKey(key))
			{
				selectFileLeftBordersDic[key].Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
				selectFileLeftBordersDic.Remove(key);
			}
		}
		#endregion
        #region 跳到上一个课时
        /// <summary>
        /// 跳到上一个课时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void GotoPrevLession_Click(object sender, MouseButtonEventArgs e)
        {
            // The first chapter has no previous one.
            if (index == 0)
            {
                return;
            }
            index--;
            // The view model is updated before ToGetAllData, because the loaders read CharpterID
            // and PrepareID from it.
            PrepareLessionsViewModel.Instance.CharpterID = charpterlist[index].ID;
            PrepareLessionsViewModel.Instance.PrepareID = charpterlist[index].PrepareID;
            lessionTxt.Text = charpterlist[index].Name;
            // The button is shown again first, since the chapter just left may have hidden it.
            zc_BT.Visibility = Visibility.Visible;
            if (charpterlist[index].Status == 2)//备课完成
            {
                zc_BT.Visibility = Visibility.Collapsed;
            }
            ToGetAllData();
            for (int i = selectTimeList.Count - 1; i >= 0; i--)
            {
                SelectTime_Click(selectTimeList[i], null);
            }
        }
        #endregion
        #region 跳到下一个课时
        /// <summary>
        /// 跳到下一个课时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void GotoNextLession_Click(object sender, MouseButtonEventArgs e)
        {
            // The last chapter has no next one.
            if (index >= charpterlist.Count - 1)
            {
                return;
            }
            index++;
            PrepareLessionsViewModel.Instance.CharpterID = charpterlist[index].ID;
            PrepareLessionsViewModel.Instance.PrepareID = charpterlist[index].PrepareID;
            lessionTxt.Text = charpterlist[index].Name;
            zc_BT.Visibility = Visibility.Visible;
            if (charpterlist[index].Status == 2)//备课完成
            {
                zc_BT.Visibility = Visibility.Collapsed;
            }
            ToGetAllData();
            for (int i = selectTimeList.Count - 1; i >= 0; i--)
            {
                SelectTime_Click(selectTimeList[i], null);
            }
        }
        #endregion
		#region 获取提交的数据的一个方法
		/// <summary>
		/// Builds the request from the current view-model IDs and the selections. The callers pass
		/// status "1" for a temporary save and "2" for finishing.
		/// </summary>
		private PrepareLessionSubmit GetSubmitData(string status)
		{
			PrepareLessionSubmit submit = new PrepareLessionSubmit()
			{
				SubjectID = PrepareLessionsViewModel.Instance.SubjectID.ToString(),
				GradeID = PrepareLessionsViewModel.Instance.GradeID.ToString(),
				VersionID = PrepareLessionsViewModel.Instance.VersionID.ToString(),
				ChapterID = PrepareLessionsViewModel.Instance.CharpterID.ToString(),
				LessonCount = (selectTimeList.Count).ToString(),
				AlowDown = (dl_CB.IsChecked == true) ? "1" : "0",
				Platform = "2",
				Status = status,
				Details = new List<PrepareLessionSubmit_Detail>(),
				Days = new List<PrepareLessionSubmit_Day>()
			};
			List<string> keys = selectFilesDic.Keys.ToList();
			for (int i = 0; i < keys.Count; i++)
			{
				submit.Details.Add(new PrepareLessionSubmit_Detail()
				{
					RefID = selectFilesDic[keys[i]].ID.IndexOf("Temp_") == 0 ? string.Empty : selectFilesDic[keys[i]].ID,
					Title = selectFilesDic[keys[i]].Name,
					fileSize = selectFilesDic[keys[i]].SizeNum,
					filePath = selectFilesDic[keys[i]].WebPath,
					ComtoType = selectFilesDic[keys[i]].ComeTo,
					ClassID = selectFilesDic[keys[i]].ClassID,
					Author = selectFilesDic[keys[i]].Author
				});
			}
			// Every period uses the single date in the picker, formatted as yyyy-MM-dd. A Tag of
			// "3,2" becomes WeekID "3" and SectionID "2".
			for (int i = 0; i < selectTimeList.Count; i++)
			{
				submit.Days.Add(new PrepareLessionSubmit_Day()
				{
					LessonDate = (selectData.SelectedDate == null) ? string.Empty : Convert.ToDateTime(selectData.SelectedDate).ToString("yyyy-MM-dd"),
					WeekID = (selectTimeList[i].Tag.ToString().Split(new char[] { ',' })[0]),
					SectionID = (selectTimeList[i].Tag.ToString().Split(new char[] { ',' })[1]),
					Remarks = string.Empty
				});
			}
			return submit;
		}
		#endregion
		#region 暂存备课
		/// <summary>
		/// A temporary save needs at least one file and no more than five periods. Having no
		/// periods is allowed here, unlike when finishing.
		/// </summary>
		private void SaveLessionTemp_Click(object sender, MouseButtonEventArgs e)
		{
			if (selectFilesDic.Count == 0)
			{
				MessageAlert alert = new MessageAlert(0, "暂存备课", "请选择文件！");
				alert.Show();
				return;
			}
			if (selectTimeList.Count > 5)
			{
				MessageAlert alert = new MessageAlert(0, "暂存备课", "课时选择不能超过5个！");
				alert.Show();
				return;
			}
			else
			{
				bool dealRes;
				PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Visible;
				// The request is built on the UI thread, before the worker thread starts, because
				// it reads controls such as dl_CB and selectData.
				PrepareLessionSubmit submit = GetSubmitData("1");
				Thread thread = new Thread(new ThreadStart(() =>
				{
					dealRes = PrepareLessionsViewModel.Instance.SavePrepareLession(submit);
					Application.Current.Dispatcher.BeginInvoke(new Action(() =>
						{
							if (dealRes)
							{
								MessageAlert alert = new MessageAlert(0, "暂存备课", "暂存备课成功！");
								alert.Show();
								// After a successful save, the chapter preparation data is
								// reloaded in the background so that the chapter list shows the
								// new state.
								Thread t = new Thread(new ThreadStart(() =>
									{
										PrepareLessionsViewModel.Instance.LoadCharpterPrepareData(PrepareLessionsViewModel.Instance.SubjectID.ToString(), PrepareLessionsViewModel.Instance.GradeID.ToString(), PrepareLessionsViewModel.Instance.VersionID.ToString(), PrepareLessionsViewModel.Instance.BookClass);
									}));
								t.IsBackground = true;
								t.Start();
							}
							else
							{
								MessageAlert alert = new MessageAlert(0, "暂存备课", "暂存备课失败！");
								alert.Show();
							}
							PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
						}), null);
				}));
				thread.IsBackground = true;
				thread.Start();
			}
		}
		#endregion
		#region 完成备课
		/// <summary>
		/// Finishing needs at least one file, one to five periods and a selected date. On success
		/// it also hides the temporary-save button.
		/// </summary>
		private void SaveLessionFinish_Click(object sender, MouseButtonEventArgs e)
		{
			if (selectFilesDic.Count == 0)
			{
				MessageAlert alert = new MessageAlert(0, "完成备课", "请选择文件！");
				alert.Show();
				return;
			}
			if (selectTimeList.Count == 0)
			{
				MessageAlert alert = new MessageAlert(0, "完成备课", "请选择上课课时！");
				alert.Show();
				return;
			}
			else if (selectTimeList.Count > 5)
			{
				MessageAlert alert = new MessageAlert(0, "完成备课", "课时选择不能超过5个！");
				alert.Show();
				return;
			}
			if (selectData.SelectedDate == null)
			{
				MessageAlert alert = new MessageAlert(0, "完成备课", "请选择上课时间！");
				alert.Show();
				return;
			}
			else
			{
				bool dealRes;
				PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Visible;
				PrepareLessionSubmit submit = GetSubmitData("2");
				Thread thread = new Thread(new ThreadStart(() =>
					{
						dealRes = PrepareLessionsViewModel.Instance.SavePrepareLession(submit);
						Application.Current.Dispatcher.BeginInvoke(new Action(() =>
							{
								if (dealRes)
								{
									zc_BT.Visibility = Visibility.Collapsed;
									MessageAlert alert = new MessageAlert(0, "完成备课", "完成备课成功！");
									alert.Show();
									Thread t = new Thread(new ThreadStart(() =>
									{
										PrepareLessionsViewModel.Instance.LoadCharpterPrepareData(PrepareLessionsViewModel.Instance.SubjectID.ToString(), PrepareLessionsViewModel.Instance.GradeID.ToString(), PrepareLessionsViewModel.Instance.VersionID.ToString(), PrepareLessionsViewModel.Instance.BookClass);
									}));
									t.IsBackground = true;
									t.Start();
								}
								else
								{
									MessageAlert alert = new MessageAlert(0, "完成备课", "完成备课失败！");
									alert.Show();
								}
								PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
							}), null);
					}));
				thread.IsBackground = true;
				thread.Start();
			}
		}
		#endregion

		/// <summary>
		/// Puts the upload panel back to its first step (choosing a type) and resets the file name
		/// and the progress bar. The upload completion handler also calls it, with null arguments.
		/// </summary>
		private void CloseUpload_Click(object sender, MouseButtonEventArgs e)
		{
			if (isUploading)
			{
				return;
			}
			uploadGrid.Visibility = Visibility.Collapsed;
			upResToBorder.Visibility = Visibility.Visible;
			upSelectFileBorder.Visibility = Visibility.Collapsed;
			upProgressBorder.Visibility = Visibility.Collapsed;
			fileNameTB.Text = string.Empty;
			processBar.Width = 0;
			processTxt.Text = "0%";
		}
		/// <summary>
		/// Records the chosen type ID as a string, which is later stored as ClassID on the uploaded
		/// file, and moves the panel to its file-picking step.
		/// </summary>
		private void SetUploadRes_Click(object sender, MouseButtonEventArgs e)
		{
			upType = (sender as Border).Tag.ToString();
			upResToBorder.Visibility = Visibility.Collapsed;
			upSelectFileBorder.Visibility = Visibility.Visible;
		}
		/// <summary>
		/// Checks the chosen file, then uploads it with WebClient. On success it adds the file to
		/// the right-hand panel under a "Temp_" key.
		/// </summary>
		private void SelectUploadFile_Click(object sender, MouseButtonEventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openF = new System.Windows.Forms.OpenFileDialog();
			if (openF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					upSelectFileBorder.Visibility = Visibility.Collapsed;
					upProgressBorder.Visibility = Visibility.Visible;

					Int64 size = 0;
					try
					{
						// The file is opened only to read its length. If it cannot be opened, the
						// user is asked to close it and try again.
						using (System.IO.Stream file = openF.OpenFile())
						{
							size = file.Length;
						}
					}
                    catch (Exception)
					{
                        MessageAlert alert = new MessageAlert(0, "提醒", "所选文件正在使用中，请关闭后重新上传。");
						alert.ShowDialog();
						return;
					}

					bool chk = true;
					string msg = string.Empty;
					// Rules: the name may have at most 38 characters, and the file must be larger
					// than 0 bytes and no larger than 100 × 1024 × 1024 = 104857600 bytes.
					if (openF.SafeFileName.Length > 38)
					{
						msg = "上传失败！上传资源文件名不能超过38个字符！";
						chk = false;
					}
					else if (size <= 0)
					{
						msg = "上传失败！不能上传空文件！";
						chk = false;
					}
					else if (size > (100 * 1024 * 1024))
					{
						msg = "上传失败！文件大小不能超过100MB！";
						chk = false;
					}
					if (!chk)
					{
						MessageAlert alert = new MessageAlert(0, "上传资源", msg);
						alert.ShowDialog();
						upSelectFileBorder.Visibility = Visibility.Visible;
						upProgressBorder.Visibility = Visibility.Collapsed;
						return;
					}
					isUploading = true;
					fileNameTB.Text = openF.SafeFileName;
					ToolTipService.SetToolTip(fileNameTB, openF.SafeFileName);
					// The upload URL carries the user's web ID, the encoded password and a fixed
					// setting name as query parameters.
					string api = StaticVariables.GetUriByKey("FileUploadFilePath");
					api = api + "?userID=" + StaticVariables.User.WebID;
					api = api + "&passWd=" + StaticVariables.EncodePassword;
					api = api + "&settingName=Lesson" + "&parentId=";

					WebClient wc = new WebClient();
					// WebClient raises its progress and completion events on the context of the UI
					// thread that started the upload, which is why the handlers can change
					// controls directly.
					wc.UploadFileAsync(new Uri(api), "POST", openF.FileName);
					wc.UploadProgressChanged += ((a, b) =>
					{
						processTxt.Text = b.ProgressPercentage + "%";
						// The bar is 300 pixels wide at full progress, so 40% gives 120 pixels.
						processBar.Width = 300 * Convert.ToDouble(b.ProgressPercentage) / 100;
					});
					wc.UploadFileCompleted += ((a, b) =>
					{
						// The flag is cleared before the panel reset, because CloseUpload_Click
						// returns early while isUploading is true.
						isUploading = false;
						CloseUpload_Click(null, null);
						if (b.Error != null || b.Cancelled)
						{
							MessageAlert alert = new MessageAlert(0, "上传文件", "上传失败！请稍后再试！");
							alert.Show();
							return;
						}
						string id = "Temp_" + System.Guid.NewGuid();
						JObject jo = (JObject)JsonConvert.DeserializeObject(System.Text.Encoding.UTF8.GetString(b.Result));
						string accessPre = null;
						// Only a response whose StatusCode reads "7" is handled as a stored file.
						// Its "Files" value is itself a JSON string and is parsed a second time.
						if (((JValue)jo["StatusCode"]).ToString() == "7")
						{
							JObject jo2 = (JObject)JsonConvert.DeserializeObject(((JValue)jo["Files"]).ToString());
							// The FileViewPath prefix is added only when neither the save path nor
							// the save name contains "http:" or "https:". Otherwise accessPre
							// stays null, and null adds nothing when strings are joined.
							if (!(((JValue)jo2["FileSavePath"]).ToString().ToLower().Contains("http:")
								|| ((JValue)jo2["FileSavePath"]).ToString().ToLower().Contains("https:")
								|| ((JValue)jo2["FileSaveName"]).ToString().ToLower().Contains("http:")
								|| ((JValue)jo2["FileSaveName"]).ToString().ToLower().Contains("https:")))
							{
								accessPre = StaticVariables.GetUriByKey("FileViewPath");
							}
							// The icon type is the lowercased text after the last dot of the local
							// file name.
							Border b2 = CreateSelectDocument(id, openF.SafeFileName, openF.SafeFileName.Substring(openF.SafeFileName.LastIndexOf(".") + 1).ToLower(), accessPre + ((JValue)jo2["FileSavePath"]).ToString() + ((JValue)jo2["FileSaveName"]).ToString(), true);
							documentWP.Children.Insert(0, b2);

							selectFileBordersDic.Add(id, b2);

							// The file record matches the card. ComeTo is left empty, and ClassID
							// is the type chosen in the first step.
							HQ_PrepareLession_DocumentFile d = new HQ_PrepareLession_DocumentFile()
							{
								ID = id,
								WebPath = accessPre + ((JValue)jo2["FileSavePath"]).ToString() + ((JValue)jo2["FileSaveName"]).ToString(),
								ClassID = upType,
								ComeTo = string.Empty,
								Name = openF.SafeFileName,
								Author = StaticVariables.User.RealName,
								SizeNum = ((JValue)jo2["FileSaveSize"]).ToString(),
								FileType = openF.SafeFileName.Substring(openF.SafeFileName.LastIndexOf(".") + 1)
							};
							selectFilesDic.Add(id, d);
						}
						else
						{
							MessageAlert alert = new MessageAlert(0, "上传文件", ((JValue)jo["StatusDescription"]).ToString());
							alert.Show();
						}
					});
				}
				catch (Exception ex)
				{
					StaticVariables.LogException("PrepareLessions->ExitLession->SelectUploadFile_Click", ex.Message);
				}
			}
		}
		/// <summary>
		/// Shows the upload panel at whatever step CloseUpload_Click last left it.
		/// </summary>
		private void OpenUploadPanel_Click(object sender, MouseButtonEventArgs e)
		{
			uploadGrid.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Only recomputes the card width, with the same formula as the constructor. Cards created
		/// before this call keep their old width.
		/// </summary>
		public void ChangeSize()
		{

			double w = PrepareLessionsViewModel.Instance.WindowWidth - 72;
			borderWidth = ((w / 2) - 65) / 2 - 10;
		}
	}
}
