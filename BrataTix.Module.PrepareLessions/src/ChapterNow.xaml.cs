/*
 * Builds the chapter list UI for lesson preparation from a list of HQ_PrepareLession_Chapter items
 * and turns clicks on it into navigation through the shared PrepareLessionsViewModel.Instance. The
 * constructor only stores the list; the rows are built when the control is loaded, one row per
 * item followed by a thin separator, with the row type chosen by Unit and the action buttons
 * chosen by Status. Buttons carry their data in Tag (prepare id, or chapter id for "start") and
 * Uid (chapter id, or the name for download), and the click handlers read it back, write
 * CharpterID and PrepareID to the view model, then ask CurruntWin to switch frames. The download
 * button asks the server to package the lesson, then downloads the zip while drawing a growing
 * progress square and percentage inside the button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.Module.PrepareLessions.ViewModel;
using System.Net;
using BrataTix.CustomControls.Controls.Public;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// ChapterNow.xaml 的交互逻辑
    /// </summary>
    public partial class ChapterNow : UserControl
    {
        /// <summary>
        /// Chapter items rendered by UserControl_Loaded; the constructor replaces this empty list
        /// with the caller's list, which is kept by reference, not copied.
        /// </summary>
        private List<HQ_PrepareLession_Chapter> chapterlist = new List<HQ_PrepareLession_Chapter>();
        public ChapterNow(List<HQ_PrepareLession_Chapter> list, Boolean isEvenSheet)
        {
            InitializeComponent();
            chapterlist = list;
            // The background image is hidden when isEvenSheet is false. Hidden keeps its layout slot.
            if (!isEvenSheet)
            {
                bg.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Clears chapterSP before rebuilding because Loaded can fire again when the control is
        /// re-added to the visual tree; without it the rows would be duplicated. Each item adds two
        /// children (its row and a separator), so three items give six children.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            chapterSP.Children.Clear();
            for (int i = 0; i < chapterlist.Count; i++)
            {
                // Unit 0 is an icon plus text at a 10 px indent, Unit 1 is text only at a 35 px
                // indent, and any other Unit value becomes a lesson row with status buttons.
                if (chapterlist[i].Unit == 0)
                {
                    chapterSP.Children.Add(CreateUnitText(chapterlist[i].Name));
                    chapterSP.Children.Add(CreateLine());
                }
                else if (chapterlist[i].Unit == 1)
                {
                    chapterSP.Children.Add(CreateLevelText(chapterlist[i].Name));
                    chapterSP.Children.Add(CreateLine());
                }
                else
                {
                    chapterSP.Children.Add(CreateLession(chapterlist[i].Name, chapterlist[i].ID, chapterlist[i].PrepareID, chapterlist[i].Status));
                    chapterSP.Children.Add(CreateLine());
                }
            }
        }

        #region 鼠标事件
        /// <summary>
        /// Attached to MouseMove rather than MouseEnter, so a new brush is assigned on every mouse
        /// move over the button; the hover colour depends on whether the Blue theme is active.
        /// </summary>
        private void Mouse_In(object sender, MouseEventArgs e)
        {
            Border bd = sender as Border;
            if (StaticVariables.GetThemeInUse() == Theme.Blue)
            {
                bd.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
            }
            else
            {
                bd.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
            }
        }

        private void Mouse_Out(object sender, MouseEventArgs e)
        {
            Border bd = sender as Border;
            // Restores the same beige the buttons are created with in CreateFinishButtons, so
            // hover leaves no trace.
            bd.Background = new SolidColorBrush(Color.FromArgb(255,219,214,194));
        }

        /// <summary>
        /// Stores the clicked lesson's prepare id in the view model before toggling the share
        /// popup, so the share dialogs opened from it can work on that lesson.
        /// </summary>
        private void OpenSharePop_Click(object sender, MouseButtonEventArgs e)
        {
            Border bd = sender as Border;
            PrepareLessionsViewModel.Instance.PrepareID = bd.Tag.ToString();
            // The share button sits in buttonPanel, whose children are check, edit, share and
            // download in that order, so Children[1] is the edit button and the popup is anchored
            // there; changing that order moves the popup.
            sharePop.PlacementTarget = (((bd.Parent as StackPanel).Children[1])as UIElement);
            if (!sharePop.IsOpen)
            {
                sharePop.IsOpen = true;
            }
            else
            {
                sharePop.IsOpen = false;
            }
        }
        #endregion

        #region 创建节点行的分割线
        /// <summary>
        /// Width is read from WindowWidth once, when the line is created, so it does not follow
        /// later window resizes.
        /// </summary>
        Grid CreateLine()
        {
            return new Grid()
            {
                Background = new SolidColorBrush(Color.FromArgb(255, 243, 239, 228)),
                Height=1,
                Width=PrepareLessionsViewModel.Instance.WindowWidth,
            };
        }
        #endregion

        #region 创建目录的文本类型
        /// <summary>
        /// Unit heading row: a 20 px chapter icon followed by the name, 49 px high like every other
        /// row.
        /// </summary>
        StackPanel CreateUnitText(string txt)
        {
            return new StackPanel() { 
                Orientation=Orientation.Horizontal,
                Height=49,
                Margin=new Thickness(10,0,0,0),
                Children={
                    new Image()
                    {
                        // Relative URI handed to BitmapImage through LoadImage; the image is
                        // resolved relative to the application, not to this file.
                        Source=LoadImage(@"../Image/charpterImg.png"),
                        Width=20,
                        Height=20,
                    },
                    new TextBlock(){
                        Text=txt,
                        Margin=new Thickness(10,0,0,0),
                        Foreground = new SolidColorBrush(Color.FromArgb(255,20,107,175)),
                        VerticalAlignment=VerticalAlignment.Center,
                    }
                }
            };
        }

        /// <summary>
        /// Level heading row: indented 35 px, no icon, same text colour as unit headings.
        /// </summary>
        StackPanel CreateLevelText(string txt)
        {
            return new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                Height = 49,
                Margin = new Thickness(35, 0, 0, 0),
                Children={
                    new TextBlock(){
                        Text=txt,
                        Foreground = new SolidColorBrush(Color.FromArgb(255,20,107,175)),
                        VerticalAlignment=VerticalAlignment.Center,
                    }
                }
            };
        }
        #endregion

        #region 创建课件目录文本
        /// <summary>
        /// Puts two panels in the same single Grid cell: the icon and title aligned left, and the
        /// buttons and status label aligned right, so they overlap only when the title is wider
        /// than the space left for it.
        /// </summary>
        Grid CreateLession(string txt, int id, string prepareid, int status)
        {
            Grid grd = new Grid()
            {
                Height = 49,
                Margin = new Thickness(35, 0, 0, 0),
            };
            StackPanel sp = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            sp.Children.Add(new Image()
            {
                Source = LoadImage(@"../Image/lessionImg.png"),
                Width = 18,
                Height = 18,
            });
            // Any exception while setting the text properties is swallowed, and the TextBlock is
            // still added with whatever was set before the failure.
            TextBlock tb = new TextBlock();
            try
            {
                //创建课件文本要减去的宽度
                if (chapterSP.ActualWidth > 300)
                {
                    // ActualWidth is 0 before layout, and a narrow list leaves nothing after 300.
                    // In that case no width is set and the text is not trimmed. Otherwise 300
                    // pixels are kept free for the buttons and the status label on the right.
                    tb.Width = chapterSP.ActualWidth - 300;
                }
                tb.Text = txt;
                tb.ToolTip = txt;
                tb.TextTrimming = TextTrimming.WordEllipsis;
                tb.Margin = new Thickness(10, 0, 0, 0);
                tb.VerticalAlignment = VerticalAlignment.Center;
            }
            catch (Exception)
            {
            }
            // Only lessons that already have a prepare id get a clickable, underlined title; it
            // uses the same Tag and Uid convention as the check button, so CheckLession_Click can
            // read either sender.
            if (!string.IsNullOrEmpty(prepareid))
            {
                tb.TextDecorations = TextDecorations.Underline;
                tb.Cursor = Cursors.Hand;
                tb.Tag = prepareid;
                tb.Uid = id.ToString();
                tb.MouseLeftButtonDown += new MouseButtonEventHandler(CheckLession_Click);
            }            
            sp.Children.Add(tb);
            grd.Children.Add(sp);
            grd.Children.Add(CreateFinishButtons(id, txt, prepareid, status));
            return grd;
        }

        /// <summary>
        /// Status selects the right-hand content: 0 gives only a "start" button; 1 gives check and
        /// edit buttons plus an in-progress label; 2 gives check, edit, share and download buttons
        /// plus a finished label; any other value gives an empty panel.
        /// </summary>
        StackPanel CreateFinishButtons(int id,string name,string prepareid ,int status)
        {
            StackPanel rightPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
            };
            StackPanel buttonPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
            };
            if (status == 2 || status == 1)//已开始备课与已完成备课
            {
                // Check button: opens the document view for this lesson through
                // CheckLession_Click, which reads prepare id from Tag and chapter id from Uid.
                Border bdR = new Border()
                {
                    Width = 32,
                    Height = 32,
                    CornerRadius = new CornerRadius(15),
                    Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                    Cursor = Cursors.Hand,
                    Tag = prepareid,
                    Uid = id.ToString(),
                    Child = new Image()
                    {
                        Source = LoadImage(@"../Image/check_charpter.png"),
                        Width = 19,
                        Height = 13,
                    },
                };
                bdR.MouseMove += new MouseEventHandler(Mouse_In);
                bdR.MouseLeave += new MouseEventHandler(Mouse_Out);
                bdR.MouseLeftButtonDown += new MouseButtonEventHandler(CheckLession_Click);

                // Edit button: same Tag and Uid as the check button, handled by
                // ToEditPrepareLession_Click.
                Border bdE = new Border()
                {
                    Width = 32,
                    Height = 32,
                    CornerRadius = new CornerRadius(15),
                    Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                    Cursor = Cursors.Hand,
                    Margin = new Thickness(10, 0, 0, 0),
                    Tag = prepareid,
                    Uid = id.ToString(),
                    Child = new Image()
                    {
                        Source = LoadImage(@"../Image/edit_charpter.png"),
                        Width = 15,
                        Height = 15,
                    },
                };
                bdE.MouseMove += new MouseEventHandler(Mouse_In);
                bdE.MouseLeave += new MouseEventHandler(Mouse_Out);
                bdE.MouseLeftButtonDown += new MouseButtonEventHandler(ToEditPrepareLession_Click);
                buttonPanel.Children.Add(bdR);
                buttonPanel.Children.Add(bdE);
            }
            if (status == 2)
            {
                // Share button has no Uid because OpenSharePop_Click needs only the prepare id,
                // and it reacts on button up while the other buttons react on button down.
                Border bdS = new Border()
                {
                    Width = 32,
                    Height = 32,
                    CornerRadius = new CornerRadius(15),
                    Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                    Cursor = Cursors.Hand,
                    Margin = new Thickness(10, 0, 0, 0),
                    Tag = prepareid,
                    Child = new Image()
                    {
                        Source = LoadImage(@"../Image/share_charpter.png"),
                        Width = 12,
                        Height = 15,
                    },
                };
                bdS.MouseMove += new MouseEventHandler(Mouse_In);
                bdS.MouseLeave += new MouseEventHandler(Mouse_Out);
                bdS.MouseLeftButtonUp += new MouseButtonEventHandler(OpenSharePop_Click);
                buttonPanel.Children.Add(bdS);

                // Uid holds the lesson name, not the chapter id, because PackageFileAndDownload
                // uses it to propose the zip file name.
                Border bdD = new Border()
                {
                    Width = 32,
                    Height = 32,
                    CornerRadius = new CornerRadius(15),
                    Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                    Cursor = Cursors.Hand,
                    Margin = new Thickness(10, 0, 0, 0),
                    Tag = prepareid,
                    Uid = name,
                };

                // Child order is fixed: PackageFileAndDownload fetches Children[0], [1] and [2] by
                // index and casts them to Border, Image and TextBlock, so reordering or inserting
                // children breaks the download feedback.
                Grid grd = new Grid();
                // Progress fill that starts at 0 by 0 and is centred by the Grid, growing towards
                // the 32 px button size as the download advances.
                Border bdDLoading = new Border()
                {
                    Width = 0,
                    Height = 0,
                    CornerRadius = new CornerRadius(15),
                    Background = new SolidColorBrush(Color.FromArgb(255, 0, 128, 192)),
                };
                // The Red theme replaces the default fill colour; every other theme keeps the one
                // set above.
                if (StaticVariables.GetThemeInUse() == Theme.Red)
                {
                    bdDLoading.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 174));
                }
                grd.Children.Add(bdDLoading);
                grd.Children.Add(new Image()
                {
                    Source = LoadImage(@"../Image/download_charpter.png"),
                    Width = 11,
                    Height = 14,
                });
                grd.Children.Add(new TextBlock()
                {
                    Text = "",
                    Foreground = new SolidColorBrush(Colors.LightGray),
                    FontSize = 10,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                });
                bdD.Child = grd;
                bdD.MouseMove += new MouseEventHandler(Mouse_In);
                bdD.MouseLeave += new MouseEventHandler(Mouse_Out);
                bdD.MouseLeftButtonDown += new MouseButtonEventHandler(PackageFileAndDownload);
                buttonPanel.Children.Add(bdD);
            }
            // buttonPanel is added before the status label, so for status 1 and 2 the label
            // appears to the right of the buttons.
            if (status == 2 || status == 1)
            {
                rightPanel.Children.Add(buttonPanel);
            }
            if (status == 2)
            {
                Border bdStatus = new Border()
                {
                    Width = 50,
                    Height = 18,
                    CornerRadius = new CornerRadius(8),
                    Margin = new Thickness(10, 0, 10, 0),
                    Child = new TextBlock()
                    {
                        Text = "已完成",
                        FontSize = 12,
                        Foreground = new SolidColorBrush(Colors.White),
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                    },
                };
                if (StaticVariables.GetThemeInUse() == Theme.Blue)
                {
                    bdStatus.Background = new SolidColorBrush(Color.FromArgb(255, 119, 199, 6));
                }
                else
                {
                    bdStatus.Background = new SolidColorBrush(Color.FromArgb(255, 206, 73, 44));
                }
                rightPanel.Children.Add(bdStatus);
            }
            else if (status == 1)
            {
                Border bdStatus = new Border()
                {
                    Width = 50,
                    Height = 18,
                    CornerRadius = new CornerRadius(8),
                    Margin = new Thickness(10, 0, 10, 0),
                    Child = new TextBlock()
                    {
                        Text = "备课中",
                        FontSize = 12,
                        Foreground = new SolidColorBrush(Colors.White),
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                    },
                };
                if (StaticVariables.GetThemeInUse() == Theme.Blue)
                {
                    bdStatus.Background = new SolidColorBrush(Color.FromArgb(255, 244, 152, 87));
                }
                else
                {
                    bdStatus.Background = new SolidColorBrush(Color.FromArgb(255, 237, 166, 57));
                }
                rightPanel.Children.Add(bdStatus);
            }            
            // The start button's Tag holds the integer chapter id rather than a prepare id, since
            // no preparation exists yet; ToPrepareLession_Click converts it back with
            // Convert.ToInt32.
            if (status == 0)
            {
                Border bd = new Border()
                {
                    Width = 85,
                    Height = 30,
                    CornerRadius = new CornerRadius(15),
                    BorderBrush = new SolidColorBrush(Color.FromArgb(255, 171, 162, 133)),
                    BorderThickness = new Thickness(2),
                    Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235)),
                    Margin = new Thickness(0, 0, 10, 0),
                    Cursor = Cursors.Hand,
                    Tag = id,
                    Child = new TextBlock()
                    {
                        Text="开始备课",
                        FontSize=14,
                        Foreground=new SolidColorBrush(Color.FromArgb(255, 171, 162, 133)),
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                    },
                };
                bd.MouseLeftButtonDown += new MouseButtonEventHandler(ToPrepareLession_Click);
                rightPanel.Children.Add(bd);
            }
            return rightPanel;
        }
        #endregion
        
        #region 加载图片
        /// <summary>
        /// Every icon on the rows is loaded through here; the path is accepted as either relative
        /// or absolute.
        /// </summary>
        BitmapImage LoadImage(string url)
        {
            return new BitmapImage(new Uri(url,UriKind.RelativeOrAbsolute));
        }
        #endregion

        #region 打包文件并下载
        /// <summary>
        /// Runs in three stages: a save dialog for the target path, an HTTP request that asks the
        /// server to package the lesson, then a file download with progress. Both requests are
        /// asynchronous, and their events update the same three child controls captured here.
        /// </summary>
        private void PackageFileAndDownload(object sender, MouseEventArgs args) {
            //获取控件
            Border bd = sender as Border;
            Border bdD = (bd.Child as Grid).Children[0] as Border;
            Image img = (bd.Child as Grid).Children[1] as Image;
            TextBlock txb = (bd.Child as Grid).Children[2] as TextBlock;
            //获取数据
            string id = Convert.ToString(bd.Tag);
            string name = bd.Uid;
            // A null or empty prepare id does nothing; no dialog is shown.
            if (!string.IsNullOrEmpty(id))
            {
                System.Windows.Forms.SaveFileDialog sfdFile = new System.Windows.Forms.SaveFileDialog();
                // Turning AutoUpgradeEnabled off makes the WinForms dialog use the older dialog
                // style.
                sfdFile.AutoUpgradeEnabled = false;
                // The proposed name is the lesson name passed through
                // StaticVariables.TrimSpecialWord, followed by the fixed suffix and the .zip
                // extension.
                sfdFile.FileName = StaticVariables.TrimSpecialWord(name) + "(打包文件).zip";
                sfdFile.Filter = "zip files (*.zip)|*.zip";
                if (sfdFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    img.Visibility = Visibility.Hidden;    
                    bdD.Width = 0;
                    bdD.Height = 0;
                    txb.Text = "解析..";
                    // Captured by both download handlers so that the reset, re-attaching the click
                    // handler and the message happen once, whichever arrives first: 100% progress
                    // or completion.
                    bool downFinished = false;
                    // The handler is detached so that further clicks during packing or downloading
                    // start nothing. Every exit path re-attaches it: request error, a "message"
                    // other than "ok", reaching 100%, and a download that ends short of 100%
                    // (failed, or no length from the server). A delegate made with new still
                    // removes the one added earlier, because delegates compare equal by method and
                    // target.
                    bd.MouseLeftButtonDown -= new MouseButtonEventHandler(PackageFileAndDownload);
                    WebClient packageClient = new WebClient();
                    // The completion handler is added after the request starts; it still runs,
                    // because WebClient raises it on the UI thread, which is busy in this method
                    // until the handler has been added. The configured PackagePath must already
                    // contain a query string, since "&lessonid=" is appended directly and the id
                    // is not escaped.
                    packageClient.DownloadStringAsync(new Uri(StaticVariables.GetUriByKey("PackagePath") + "&lessonid=" + id));
                    packageClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler((s, ev) =>
                    {
                        if (ev.Error != null)
                        {
                            img.Visibility = Visibility.Visible;
                            txb.Text = string.Empty;
                            bd.MouseLeftButtonDown += new MouseButtonEventHandler(PackageFileAndDownload);
                            MessageAlert ms = new MessageAlert(0, "错误", "下载失败！请稍后再试！");
                            ms.ShowDialog();
                            return;
                        }
                        // The reply must be a JSON object with "message", "FilePath" and
                        // "ExtFileName"; the cast and the indexers assume that shape.
                        JObject jo = (JObject)JsonConvert.DeserializeObject(ev.Result);
                        if (jo["message"].ToString() == "ok")
                        {
                            WebClient down = new WebClient();
                            // PackageDownPath is joined directly with "filepath=", so the
                            // configured value must end with "?" or "&"; FilePath and ExtFileName
                            // are inserted without escaping. The file is written to the path
                            // chosen in the save dialog.
                            down.DownloadFileAsync(new Uri(StaticVariables.GetUriByKey("PackageDownPath") + "filepath=" + jo["FilePath"].ToString() + "&name=" + jo["ExtFileName"].ToString()), sfdFile.FileName);
                            down.DownloadProgressChanged += new DownloadProgressChangedEventHandler((s2, ev2) =>
                            {
                                // The first 100% report finishes the job: it hides the fill,
                                // clears the text, restores the icon and click handler, and sets
                                // downFinished so later reports and the completion event do
                                // nothing.
                                if (ev2.ProgressPercentage == 100 && downFinished == false)
                                {
                                    bdD.Width = 0;
                                    bdD.Height = 0;
                                    txb.Text = string.Empty;
                                    bd.MouseLeftButtonDown += new MouseButtonEventHandler(PackageFileAndDownload);
                                    img.Visibility = Visibility.Visible;    
                                    downFinished = true;
                                    MessageAlert msOk = new MessageAlert(0, "打包下载文件", "打包下载完成！");
                                    msOk.ShowDialog();
                                }
                                else
                                {
                                    // Below 100% the text shows the percentage and the fill grows
                                    // in proportion, for example 40% gives a 32 × 40 / 100 = 12.8
                                    // px square.
                                    if (ev2.ProgressPercentage < 100)
                                    {
                                        txb.Text = ev2.ProgressPercentage + "%";
                                        bdD.Width = 32 * Convert.ToDouble(ev2.ProgressPercentage) / 100;
                                        bdD.Height = 32 * Convert.ToDouble(ev2.ProgressPercentage) / 100;
                                    }
                                }
                            });
                            // Covers downloads that end without a 100% report; when 100% was
                            // already reported, downFinished skips this block so no second message
                            // appears.
                            down.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler((s2, ev2) =>
                            {
                                if (!downFinished)
                                {
                                    bdD.Width = 0;
                                    bdD.Height = 0;
                                    txb.Text = string.Empty;
                                    bd.MouseLeftButtonDown += new MouseButtonEventHandler(PackageFileAndDownload);
                                    img.Visibility = Visibility.Visible;
                                    downFinished = true;
                                    // The message reports success only when there is no error and
                                    // the download was not cancelled.
                                    MessageAlert msEnd = new MessageAlert(0, "打包下载文件", ev2.Error == null && !ev2.Cancelled ? "打包下载完成！" : "打包下载失败！");
                                    msEnd.ShowDialog();
                                }
                            });
                        }
                        else
                        {
                            // The fill size is not reset here because it was already set to 0
                            // before the packaging request was sent.
                            img.Visibility = Visibility.Visible;    
                            txb.Text = string.Empty;
                            bd.MouseLeftButtonDown += new MouseButtonEventHandler(PackageFileAndDownload);
                            MessageAlert ms = new MessageAlert(0, "打包下载文件", "打包下载失败！");
                            ms.ShowDialog();
                        }
                    });
                }
            }
        }
        #endregion
        /// <summary>
        /// Starts a new preparation: the chapter id comes from the start button's Tag and PrepareID
        /// is cleared before switching to the same edit frame that ToEditPrepareLession_Click uses.
        /// </summary>
        private void ToPrepareLession_Click(object sender, MouseButtonEventArgs e)
        {
            PrepareLessionsViewModel.Instance.CharpterID = Convert.ToInt32((sender as Border).Tag);
            PrepareLessionsViewModel.Instance.PrepareID = string.Empty;
            PrepareLessionsViewModel.Instance.CurruntWin.ChangeFrameToEditLession();
        }

        /// <summary>
        /// Handles both the check button and the underlined title; each carries the chapter id in
        /// Uid and the prepare id in Tag, so only the cast differs.
        /// </summary>
        private void CheckLession_Click(object sender, MouseButtonEventArgs e)
        {
            int cid = 0;
            string prepareid = string.Empty;
            Border bd = sender as Border;
            if (bd == null)
            {
                TextBlock tb = sender as TextBlock;
                cid = Convert.ToInt32(tb.Uid);
                prepareid = tb.Tag.ToString();
            }
            else
            {
                cid = Convert.ToInt32(bd.Uid);
                prepareid = bd.Tag.ToString();
            }
            PrepareLessionsViewModel.Instance.CharpterID = cid;
            PrepareLessionsViewModel.Instance.PrepareID = prepareid;
            PrepareLessionsViewModel.Instance.CurruntWin.ChangeFrameToDocument();
        }

        /// <summary>
        /// Opens the edit frame for an existing preparation, taking the chapter id from Uid and the
        /// prepare id from Tag, unlike ToPrepareLession_Click, which clears PrepareID.
        /// </summary>
        private void ToEditPrepareLession_Click(object sender, MouseButtonEventArgs e)
        {
            PrepareLessionsViewModel.Instance.CharpterID = Convert.ToInt32((sender as Border).Uid);
            PrepareLessionsViewModel.Instance.PrepareID = (sender as Border).Tag.ToString();
            PrepareLessionsViewModel.Instance.CurruntWin.ChangeFrameToEditLession();
        }

        /// <summary>
        /// Closes the share popup before opening the modal dialog, so the popup does not stay open
        /// while the dialog is shown; the dialog relies on the PrepareID stored by
        /// OpenSharePop_Click.
        /// </summary>
        private void ShareToMyself_Click(object sender, MouseButtonEventArgs e)
        {
            sharePop.IsOpen = false;
            ShareToWeibo stw = new ShareToWeibo();
            stw.ShowDialog();
        }

        /// <summary>
        /// Same sequence as ShareToMyself_Click, but opens the dialog for sharing with friends.
        /// </summary>
        private void ShareToFirends_Click(object sender, MouseButtonEventArgs e)
        {
            sharePop.IsOpen = false;
            ShareToFriend stf = new ShareToFriend();
            stf.ShowDialog();
        }
    }
}
