/*
 * Builds a scrollable list of lesson documents from a list handed to the constructor and handles
 * what the user does with each row. On load, each entry becomes either a section header or a
 * document row. A document row shows a file-type icon, the name, counters and an optional share
 * label, plus preview and download buttons. Preview builds a token-bearing viewer address in two
 * static fields, then loads another module whose callback publishes that name and address through
 * the view model's event aggregator. Download saves the file through a save dialog and draws its
 * progress inside the button. Sharing goes through the clickTB field, which OpenPop_Click sets and
 * SetFileShare_Click reads.
 */
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using BrataTix.CustomControls.Controls.Public;
using BrataTix.Module.PrepareLessions.ViewModel;
using Microsoft.Practices.Prism.Events;
using BrataTix.Common.Events;
using BrataTix.Common.LoadModule;
using BrataTix.Common;
using BrataTix.Common.StaticObj;
using System.Linq;
using System;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// DocumentNow.xaml 的交互逻辑
    /// </summary>
    public partial class DocumentNow : UserControl
    {
        /// <summary>
        /// Holds the rows in display order. An entry whose ID is null or empty is a section header,
        /// and any other entry is a document.
        /// </summary>
        List<Common.Model.HQ_PrepareLession_DocumentFile> documentlist = new List<Common.Model.HQ_PrepareLession_DocumentFile>();
        /// <summary>
        /// The list is kept as passed, and rows are built from it later in UserControl_Loaded. When
        /// isEvenSheet is false the background image is hidden.
        /// </summary>
        public DocumentNow(List<Common.Model.HQ_PrepareLession_DocumentFile> list,bool isEvenSheet)
        {
            InitializeComponent();
            documentlist = list;
            if (!isEvenSheet)
            {
                bg.Visibility = Visibility.Hidden;
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is put back into a visual tree, so the panel
            // is emptied first; otherwise every row would be added a second time.
            this.documentSP.Children.Clear();
            for (int i = 0; i < documentlist.Count; i++)
            {
                // An entry with no ID becomes a header tab and every other entry becomes a
                // document row; both kinds are followed by a 1-pixel divider from CreateLine.
                if (string.IsNullOrEmpty(documentlist[i].ID))
                {
                    this.documentSP.Children.Add(CreateTitle(documentlist[i].Name));
                    this.documentSP.Children.Add(CreateLine());
                }
                else
                {
                    // A fixed host prefix is removed from WebPath so the rest is a relative path.
                    // DownloadFile_Click resolves it against the FileViewPath base, and
                    // PrevFiles_Click encodes it into the preview token.
                    this.documentSP.Children.Add(CreateLession(documentlist[i].ID, documentlist[i].Name, documentlist[i].ViewNum, documentlist[i].DownloadNum, documentlist[i].SizeNum, documentlist[i].FileType, documentlist[i].IsSelf, documentlist[i].ShareType, documentlist[i].WebPath.Replace("http://go.docs-cloud.example","")));
                    this.documentSP.Children.Add(CreateLine());
                }
            }
        }
        #region 鼠标进入 鼠标离开 共享图层打开和关闭
        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Mouse_In(object sender, MouseEventArgs e)
        {
            // Hover colour follows the active theme. Blue uses the lighter blue and every other
            // theme uses the darker one, the same pair CreateTitle uses for its header tab.
            Border borderMI = sender as Border;
            if (BrataTix.Common.StaticObj.StaticVariables.GetThemeInUse() == BrataTix.Common.StaticObj.Theme.Blue)
            {
                borderMI.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
            }
            else
            {
                borderMI.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
            }
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Mouse_Out(object sender, MouseEventArgs e)
        {
            Border borderMO = sender as Border;
            // Restores the exact beige that CreateLession gives both buttons at creation, so
            // leaving a button returns it to its starting look.
            borderMO.Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194));
        }

        private TextBlock clickTB;
        /// <summary>
        /// 设置共享图层打开关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OpenPop_Click(object sender, MouseButtonEventArgs e)
        {
            // The clicked label is kept so SetFileShare_Click, which runs later from the popup,
            // knows which document to share and which label to update.
            clickTB = sender as TextBlock;
            // Index 4 in the row's counter panel is the "大小：" label, because CreateLession adds
            // view label, view count, download label, download count, size label, size, then share
            // label in that order. Adding or reordering those children moves the popup's anchor.
            this.sharePop.PlacementTarget = (clickTB.Parent as StackPanel).Children[4];
            // Each click toggles the share popup: a closed popup opens, and an open one closes.
            if (!this.sharePop.IsOpen)
            {
                this.sharePop.IsOpen = true;
            }
            else
            {
                this.sharePop.IsOpen = false;
            }
        }
        #endregion

        #region 生成分割线

        /// <summary>
        /// 生成分割线
        /// </summary>
        /// <returns></returns>
        Grid CreateLine()
        {
            return new Grid()
            {
                Background=new SolidColorBrush(Color.FromArgb(255, 243, 239, 228)),
                Height=1
            };
        }

        /// <summary>
        /// 生成文档标题
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        Grid CreateTitle(string txt)
        {
            // The outer grid is 89 high, the same as a document row, so headers and rows take
            // equal vertical space; the coloured 115×35 tab sits at its bottom-left.
            Grid gridTitle = new Grid()
            {
                Height=89
            };
            Grid gridIn = new Grid()
            {
                Width=115,
                Height=35,
                HorizontalAlignment=HorizontalAlignment.Left,
                VerticalAlignment=VerticalAlignment.Bottom
            };
            if (BrataTix.Common.StaticObj.StaticVariables.GetThemeInUse() == BrataTix.Common.StaticObj.Theme.Blue)
            {
                gridIn.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
            }
            else
            {
                gridIn.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
            }
            gridIn.Children.Add(new TextBlock()
            {
                Text=txt,
                Foreground=new SolidColorBrush(Colors.White),
                VerticalAlignment=VerticalAlignment.Center,
                HorizontalAlignment=HorizontalAlignment.Center
            });
            gridTitle.Children.Add(gridIn);
            return gridTitle;
        }

        /// <summary>
        /// 创建文档展示
        /// </summary>
        /// <param name="id">文档ID</param>
        /// <param name="txt">文档名称</param>
        /// <param name="viewNum">浏览次数</param>
        /// <param name="downloadNum">下载次数</param>
        /// <param name="sizeNum">文件大小</param>
        /// <param name="fileType">文件类型</param>
        /// <param name="ifself">是否是自己的文件</param>
        /// <param name="shareType">共享类型 1不共享 5共享</param>
        /// <param name="webpath">文件地址</param>
        /// <returns></returns>
        Grid CreateLession(string id,string txt,string viewNum,string downloadNum,string sizeNum,string fileType,bool ifself,int shareType,string webpath)
        {
            // The row layers three pieces in one grid: the 53×69 icon at the left, the text column
            // pushed 73 to the right of it, and the button strip aligned right.
            Grid gridLession = new Grid()
            {
                Height = 89,
                Margin = new Thickness(20, 0, 20, 0)
            };
            //文件类型
            gridLession.Children.Add(new System.Windows.Controls.Image()
            {
                Source = LoadImage(GetFileTypePath(fileType)),
                Width = 53,
                Height = 69,
                HorizontalAlignment = HorizontalAlignment.Left
            });
            //文件名  浏览 下载 大小
            StackPanel spFileFeature = new StackPanel()
            {
                Margin = new Thickness(73, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center
            };
            //文件名
            TextBlock txtName = new TextBlock()
            {
                Text = txt,
                TextTrimming = TextTrimming.WordEllipsis,
                Margin = new Thickness(0, 0, 75, 0),
                TextDecorations = TextDecorations.Underline,
                Cursor = System.Windows.Input.Cursors.Hand,
                Tag = webpath
            };
            // The name text is a second way to preview. Its Tag is the bare path and its Text is
            // the name, and PrevFiles_Click reads them that way when the sender is not a Border.
            txtName.MouseLeftButtonDown += PrevFiles_Click;
            ToolTipService.SetToolTip(txtName, txt);
            spFileFeature.Children.Add(txtName);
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
            // Only share types 1 and 5 get a label, and any other value adds none. Either label is
            // the last child, so the counter indices that OpenPop_Click depends on stay the same.
            if (shareType == 1)
            {
                TextBlock txtPrivate = new TextBlock()
                {
                    Text = "私密",
                    FontSize = 12,
                    Margin = new Thickness(5, 0, 0, 0),
                    Tag = id
                };
                // Only the owner's own private file gets the popup handler and hand cursor, so the
                // sharing popup is reached only from those rows.
                if (ifself)
                {
                    txtPrivate.MouseLeftButtonUp += this.OpenPop_Click;
                    txtPrivate.Cursor = System.Windows.Input.Cursors.Hand;
                }
                txtPrivate.Visibility = Visibility.Hidden;
                spFeatureParam.Children.Add(txtPrivate);
            }
            else if (shareType == 5)
            {
                TextBlock txtPublic = new TextBlock()
                {
                    Text = "公开",
                    FontSize = 12,
                    Margin = new Thickness(5, 0, 0, 0),
                    Cursor = System.Windows.Input.Cursors.Hand,
                    Tag = id
                };
                txtPublic.Visibility = Visibility.Hidden;
                spFeatureParam.Children.Add(txtPublic);
            }
            spFileFeature.Children.Add(spFeatureParam);
            gridLession.Children.Add(spFileFeature);
            //文件操作按钮
            StackPanel spToolBtn = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right
            };
            // The Tag joins the name and path with "##**##" so that one Border carries both
            // values, and PrevFiles_Click splits them apart again. For example,
            // "Plan##**##/f/a.doc" yields the name "Plan" and the path "/f/a.doc".
            Border borderPrev = new Border()
            {
                Width = 32,
                Height = 32,
                CornerRadius = new CornerRadius(15),
                Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                Cursor = System.Windows.Input.Cursors.Hand,
                Tag = txt + "##**##" + webpath,
                Child = new System.Windows.Controls.Image()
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
            Border borderDown = new Border()
            {
                Width = 32,
                Height = 32,
                CornerRadius = new CornerRadius(15),
                Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                Cursor = System.Windows.Input.Cursors.Hand,
                Margin = new Thickness(10, 0, 0, 0),
                Tag=webpath
            };

            // The download button's grid holds, in order, a progress disc, the icon and a percent
            // label. DownloadFile_Click reaches them by the indices 0, 1 and 2, so this order must
            // be kept.
            Grid gridDown = new Grid();
            SolidColorBrush downBorder = new SolidColorBrush(Color.FromArgb(255, 0, 128, 192));
            // The disc colour is a fixed blue unless the Brown theme is active, which uses a
            // slightly different blue.
            if (BrataTix.Common.StaticObj.StaticVariables.GetThemeInUse() == BrataTix.Common.StaticObj.Theme.Brown)
            {
                downBorder = new SolidColorBrush(Color.FromArgb(255, 20, 107, 174));
            }
            // The disc starts at 0×0 and is grown during a download. Radius 15 on a square of up
            // to 32 makes it round.
            gridDown.Children.Add(new Border()
            {
                Width = 0,
                Height = 0,
                CornerRadius = new CornerRadius(15),
                Background = downBorder
            });
            gridDown.Children.Add(new System.Windows.Controls.Image()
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
            // Download uses MouseLeftButtonUp while preview uses MouseLeftButtonDown.
            // DownloadFile_Click detaches and reattaches this exact event, so the two must match.
            borderDown.MouseLeftButtonUp += DownloadFile_Click;
            spToolBtn.Children.Add(borderDown);
            gridLession.Children.Add(spToolBtn);
            return gridLession;
        }
        /// <summary>
        /// 预览文件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PrevFiles_Click(object sender, MouseButtonEventArgs e)
        {
            string webpath = string.Empty;
            string postilName = "";
            Border borderPrev = sender as Border;
            // A sender that is not a Border is taken to be the name TextBlock, whose Tag is the
            // path alone and whose Text is the name.
            if (borderPrev == null)
            {
                TextBlock txtPrev = sender as TextBlock;
                webpath = Convert.ToString(txtPrev.Tag);
                postilName = txtPrev.Text;
            }
            else
            {
                if (borderPrev.Tag != null)
                {
                    String nametag = borderPrev.Tag.ToString();
                    // RemoveEmptyEntries changes the result for an empty name. The Tag
                    // "##**##/f/a.doc" gives the single entry "/f/a.doc", so the shorter branch
                    // takes it as the path and the name stays "".
                    string[] nameandpath = nametag.Split(new string[] { "##**##" }, StringSplitOptions.RemoveEmptyEntries);
                    if (nameandpath.Length < 2)
                    {
                        webpath = Convert.ToString(nameandpath[0]);
                    }
                    else
                    {
                        webpath = Convert.ToString(nameandpath[1]);
                        postilName = nameandpath[0];
                    }
                }
            }
            // The name and address go into static fields because LoadBlackBoard is handed to
            // LoadModuleMethod only as a callback. They must be set before that call.
            PostilName = postilName;
            // Whole seconds since the 1970 epoch, with the fraction dropped by the cast. It is
            // appended to the token input.
            long timestamp = (long)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds;
            BrataTix.Common.aes.HQAes aes = new BrataTix.Common.aes.HQAes();
            aes.SignKey = "YOUR_SIGN_KEY";
            // Colons and slashes in the path are percent-escaped first, so "a/b:c" becomes
            // "a%2fb%3ac". A fixed salt and the timestamp are appended, and the whole string is
            // run through the HQAes instance's Encode under the sign key.
            string accessToken = aes.Encode(webpath.Replace(":","%3a").Replace("/", "%2f") + "*YOUR_TOKEN_SALT*" + timestamp);
            // The viewer address is the configured ViewOnlineAdd base plus "preView.htm" with the
            // token as its only query value, appended as Encode returns it.
            PostilPath = StaticVariables.GetUriByKey("ViewOnlineAdd") + "preView.htm?accessToken=" + accessToken;

            LoadModule.LoadModuleMethod("BrataTix.Module.Postil", LoadBlackBoard);
        }
        /// <summary>
        /// These are static, so every DocumentNow instance shares one pair. The most recent preview
        /// click decides what LoadBlackBoard publishes.
        /// </summary>
        private static string PostilPath;
        private static string PostilName;
        public void LoadBlackBoard(bool res)
        {
            // Nothing is published unless the module load reports success through res.
            if (res)
            {
                // Subscribers read the payload by position: index 0 is the display name and index
                // 1 is the viewer address.
                object[] parameters = new object[]
                {
                    PostilName,PostilPath
                };
                PrepareLessionsViewModel.Instance.eventAggregator.GetEvent<StartPostilFromPrepareLessionsEvent>().Publish(parameters);
            }
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DownloadFile_Click(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            // The three children are taken by position from the grid built in CreateLession: the
            // progress disc, the icon and the percent label.
            Border borderD = (border.Child as Grid).Children[0] as Border;
            System.Windows.Controls.Image img = (border.Child as Grid).Children[1] as System.Windows.Controls.Image;
            TextBlock tb = (border.Child as Grid).Children[2] as TextBlock;
            string webPath = Convert.ToString(border.Tag);
            if (!string.IsNullOrEmpty(webPath))
            {
          
                // The file name is the text after the last '/', and the extension is the text
                // after its last '.'. For "f/x/report.docx" the name is "report.docx", '.' is at
                // 6, and the type is the 11 − 6 − 1 = 4 characters "docx". A name with no '.'
                // gives index −1, so the type becomes the whole name.
                string[] arrayName = webPath.Split('/');
                string filename = arrayName[arrayName.Length - 1];
                int index = filename.LastIndexOf('.');
                string type = filename.Substring(index + 1, filename.Length - index-1);
                // The filter accepts only the source extension, for example "docx files
                // (*.docx)|*.docx", and the suggested name goes through TrimSpecialWord first.
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog()
                {
                    FileName=StaticVariables.TrimSpecialWord(filename),
                    Filter = type + " files (*." + type + ")|*." + type
                };
                saveFileDialog.AutoUpgradeEnabled = false;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The click handler is removed for the length of the download so a second
                    // click cannot start another one. It is added back when progress reaches 100,
                    // or when the download ends without that.
                    border.MouseLeftButtonUp -= this.DownloadFile_Click;
                    // The icon is hidden while the disc and percent label show progress, and it
                    // comes back when the download finishes or fails.
                    img.Visibility = Visibility.Hidden;
                    WebClient client = new WebClient();
                    // One flag, shared by both handlers, lets only the first of them restore the
                    // button and show a message, since reaching 100% and then completing would
                    // otherwise do both twice.
                    Boolean downFinished = false;
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler((a, b) =>
                    {
                        if (b.ProgressPercentage == 100 && !downFinished)
                        {
                            borderD.Width = 0;
                            borderD.Height = 0;
                            tb.Text = string.Empty;
                            border.MouseLeftButtonUp += this.DownloadFile_Click;
                            img.Visibility = Visibility.Visible;
                            downFinished = true;
                            MessageAlert alert = new MessageAlert(0, "下载文件", "下载完成！");
                            alert.ShowDialog();
                        }
                        else if (b.ProgressPercentage < 100)
                        {
                            // Below 100%, the percent label and disc track the progress. At 45%,
                            // for example, the label reads "45%" and the disc is 32 × 45 / 100 =
                            // 14.4 on each side.
                            tb.Text = b.ProgressPercentage + "%";
                            borderD.Width = 32 * Convert.ToDouble(b.ProgressPercentage) / 100;
                            borderD.Height = 32 * Convert.ToDouble(b.ProgressPercentage) / 100;
                        }
                    });
                    // A download that fails, or whose server gives no length so progress never
                    // reaches 100, ends here: the button comes back and the outcome is shown.
                    client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler((a, b) =>
                    {
                        if (!downFinished)
                        {
                            borderD.Width = 0;
                            borderD.Height = 0;
                            tb.Text = string.Empty;
                            border.MouseLeftButtonUp += this.DownloadFile_Click;
                            img.Visibility = Visibility.Visible;
                            downFinished = true;
                            // The message reports success only if no error was raised and the
                            // download was not cancelled; anything else shows the failure text.
                            MessageAlert alert = new MessageAlert(0, "下载文件", b.Error == null && !b.Cancelled ? "下载完成！" : "下载失败！请稍后再试！");
                            alert.ShowDialog();
                        }
                    });
                    // The relative path is resolved against the FileViewPath base with standard
                    // Uri rules, so a path starting with "/" replaces the base's whole path and
                    // keeps only its scheme and host. The file is written to the path chosen in
                    // the dialog.
                    client.DownloadFileAsync(new Uri(new Uri(StaticVariables.GetUriByKey("FileViewPath")), webPath), saveFileDialog.FileName);
                }
            }
        }
        /// <summary>
        /// 获取文件类型图片位置
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns></returns>
        string GetFileTypePath(string type)
        {
            string path = "../Image/file/";
            // A leading dot is dropped so both ".pdf" and "pdf" map to "../Image/file/pdf.png".
            // The switch is case-sensitive, so "PDF" matches no case.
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
            }
            return path;
        }
        /// <summary>
        /// Load a bitmap from the specified URI. 
        /// </summary>
        /// <returns>the loaded bitmap</returns>
        private BitmapImage LoadImage(string url)
        {
            // RelativeOrAbsolute lets the relative "../Image/..." paths used throughout this
            // control be accepted as well as absolute ones.
            return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
        }
        #endregion
        /// <summary>
        /// 设置文件为共享
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SetFileShare_Click(object sender, MouseButtonEventArgs e)
        {
            // The popup is closed before the call, so it stays shut whether or not sharing
            // succeeds.
            this.sharePop.IsOpen = false;
            // clickTB is the private label set by OpenPop_Click, and its Tag is the document ID
            // with any "Temp_" text removed before it goes to the view model.
            if (PrepareLessionsViewModel.Instance.SetFileShare(clickTB.Tag.ToString().Replace("Temp_", "")))
            {
                // On success the label stops opening the popup and now reads "公开", matching how a
                // shared row is built in CreateLession.
                this.clickTB.MouseLeftButtonUp -= this.OpenPop_Click;
                this.clickTB.Text = "公开";
                MessageAlert alert = new MessageAlert(0, "云共享文件", "云共享文件成功！");
                alert.ShowDialog();
            }
            else
            {
                MessageAlert alert = new MessageAlert(0, "云共享文件", "云共享文件失败！");
                alert.ShowDialog();
            }
        }
    }
}
