/*
 * Runs a maximized window where the user writes a message with emoticons and submits it through
 * PrepareLessionsViewModel.Instance.ShareToDynamic for the current PrepareID. The rich text box
 * shows a grey placeholder: a mouse-down or an emoticon pick clears it, and losing focus puts it
 * back. While typing, the TextChanged handler counts down from 500 and trims longer text. An
 * emoticon popup is filled with 96 animated buttons after construction. Picking one appends a
 * button whose Uid holds a bracketed code from ChangeFace, and sending flattens the text and these
 * codes into one string. Three fields shared by the mouse handlers let an element on canvas1 be
 * dragged.
 */
using BrataTix.CustomControls.Controls.Public;
using BrataTix.Module.PrepareLessions.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// ShareToWeibo.xaml 的交互逻辑
    /// </summary>
    public partial class ShareToWeibo : Window
    {
        /// <summary>
        /// Drag flag shared by label1_MouseDown, Window_MouseMove and Window_MouseUp. It is set on
        /// a left-button press and cleared on any mouse-up.
        /// </summary>
        private bool IsMouseDown = false;
        /// <summary>
        /// Last mouse position relative to canvas1. Each move shifts the element by the difference
        /// from this point and then replaces it.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// The element being dragged, taken from the sender of the press and cast to UIElement on
        /// each move.
        /// </summary>
        private Object mouseCtrl;
        /// <summary>
        /// Used only as the counter's starting value. MessageInfo_TextChanged uses its own literal
        /// 500, so changing the limit means changing both.
        /// </summary>
        int messageCount = 500;
        public ShareToWeibo()
        {
            InitializeComponent();
            this.WindowState = WindowState.Maximized;
            MessageCount.Content = messageCount;
            // FaceLoad only queues the emoticon buttons on the dispatcher, so they appear after
            // the constructor has returned.
            FaceLoad();
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Closes the window without sending anything.
            this.Close();
        }

        private void Border_MouseDown(object sender, MouseEventArgs e)
        {
            // Relies on the sender being a FlowDocument whose first block is a Paragraph. The
            // first inline must be a Run to be checked at all.
            Run item = ((sender as FlowDocument).Blocks.FirstBlock as Paragraph).Inlines.FirstInline as Run;
            // Only the placeholder text is cleared, so clicking into real text leaves it alone.
            // Clearing also turns the run black for typing.
            if (item != null && item.Text == "来说两句吧...")
            {
                item.Text = "";
                item.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                item.FontSize = 16;
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Run item = (SendDocument.Blocks.FirstBlock as Paragraph).Inlines.FirstInline as Run;
            // The placeholder comes back only when the first run is empty.
            if (item != null && item.Text == "")
            {
                // An emoticon or other inline after the empty run counts as content, so in that
                // case the placeholder is not restored.
                if ((SendDocument.Blocks.FirstBlock as Paragraph).Inlines.Count > 1)
                {
                    return;
                }
                item.Text = "来说两句吧...";
                // The grey colour marks the placeholder. The other handlers switch the run to
                // black for real text.
                item.Foreground = new SolidColorBrush(Color.FromRgb(182, 182, 182));
                item.FontSize = 16;
            }
        }

        private void MessageInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            RichTextBox box = sender as RichTextBox;
            // A document with no blocks has nothing to count.
            if (box.Document.Blocks.FirstBlock == null)
            {
                return;
            }
            Run item = (box.Document.Blocks.FirstBlock as Paragraph).Inlines.FirstInline as Run;
            // While the placeholder is shown, the counter is left unchanged so that the
            // placeholder's own characters are not counted.
            if (item == null || item.Text == "来说两句吧...")
            {
                return;
            }
            TextRange textRange = new TextRange(box.Document.ContentStart, box.Document.ContentEnd);
            // Paragraph breaks appear as "\r\n" in the range text and are removed before counting.
            int ilen = textRange.Text.Replace("\r\n", "").Length;
            // Example: 480 characters leave 20 on the counter, and exactly 500 leave 0.
            int messageLeft = 500 - ilen;
            if (messageLeft >= 0)
            {
                if (this.MessageCount != null)
                {
                    this.MessageCount.Content = messageLeft;
                }
            }
            else if (ilen != 500 && ilen != 0)
            {
                // Above 500 the counter is not updated. Instead the range text is cut to its first
                // 500 characters.
                textRange.Text = textRange.Text.Substring(0, 500);
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string Message = string.Empty;

            // The message is built in document order from every paragraph (Enter starts a new one
            // and emoticons go into the last); a line break marks each paragraph's end and becomes
            // "\r\n" except after the last. Runs add their text and emoticon buttons add their Uid
            // code. Example: "Hi" followed by face 13 gives "Hi[呲牙]".
            List<Inline> inlineList = SendDocument.Blocks.OfType<Paragraph>().SelectMany(p => p.Inlines.Concat(new Inline[] { new LineBreak() })).ToList();
            for (int i = 0; i < inlineList.Count; i++)
            {
                if (inlineList[i] is Run)
                {
                    Message += (inlineList[i] as Run).Text;
                }
                else if (inlineList[i] is InlineUIContainer)
                {
                    Message += ((inlineList[i] as InlineUIContainer).Child as Button).Uid;
                }
                else if (inlineList[i] is LineBreak && i < inlineList.Count - 1)
                {
                    Message += "\r\n";
                }
            }
            // Every occurrence of the placeholder is removed, so a message sent while only the
            // placeholder shows goes out empty.
            if (!string.IsNullOrEmpty(Message))
            {
                Message = Message.Replace("来说两句吧...", "");
            }
            // On success a dialog is shown and the window closes. On failure the window stays open
            // with the text kept, so the user can try again.
            if (PrepareLessionsViewModel.Instance.ShareToDynamic(PrepareLessionsViewModel.Instance.PrepareID, Message))
            {
                MessageAlert DialogTips = new MessageAlert(0, "分享到随笔", "分享成功！");
                DialogTips.ShowDialog();
                this.Close();
            }
            else
            {
                MessageAlert DialogTips = new MessageAlert(0, "分享到随笔", "分享失败！");
                DialogTips.ShowDialog();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The emoticon button toggles the popup open and closed.
            if (Face_Pop.IsOpen)
            {
                Face_Pop.IsOpen = false;
            }
            else
            {
                Face_Pop.IsOpen = true;
            }
        }

        private void Image_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            // Closes the popup without inserting anything.
            Face_Pop.IsOpen = false;
        }

        private void FaceLoad()
        {
            // BeginInvoke queues the loop at Normal priority, so the constructor is not held up
            // while the buttons are built.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                // i runs from 1 to 96, matching the files 1.gif to 96.gif that ChangeFace maps.
                // Every picker button therefore gets a listed code.
                for (int i = 1; i < 97; i++)
                {
                    Button btn = new Button();
                    btn.Height = 34;
                    btn.Width = 34;

                    GifImage gifImg = new GifImage();
                    gifImg.Stretch = Stretch.None;
                    gifImg.Width = 34;
                    gifImg.Height = 34;
                    // The source is stored as a string path, which btn_Click reads back to choose
                    // the emoticon's code.
                    gifImg.Source = "pack://application:,,,/BrataTix.Module.PrepareLessions;component/Image/Face/" + i + ".gif";
                    btn.Content = gifImg;
                    btn.Style = this.Resources["FaceButton"] as Style;

                    // All picker buttons share btn_Click, which tells them apart through the
                    // GifImage in their Content.
                    btn.Click += new RoutedEventHandler(btn_Click);
                    FaceList.Children.Add(btn);
                }
            }));
        }

        void btn_Click(object sender, RoutedEventArgs e)
        {
            GifImage gifImage = (sender as Button).Content as GifImage;
            // Picking an emoticon clears the placeholder first, just as a mouse-down does, so the
            // placeholder text does not stay in front of the emoticon.
            Run item = (SendDocument.Blocks.FirstBlock as Paragraph).Inlines.FirstInline as Run;
            if (item != null && item.Text == "来说两句吧...")
            {
                item.Text = "";
                item.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                item.FontSize = 16;
            }
            Button button = new Button();
            button.Style = this.Resources["BQBtn"] as Style;
            // Tag keeps the image path. Uid keeps the bracketed code that is read when the message
            // is built.
            button.Tag = gifImage.Source;
            button.Uid = ChangeFace(gifImage.Source);
            button.Width = gifImage.Width;
            button.Height = gifImage.Height;
            (SendDocument.Blocks.LastBlock as Paragraph).Inlines.Add(button);
            // The popup closes after each pick.
            Face_Pop.IsOpen = false;
        }

        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                IsMouseDown = true;
                // The position is taken relative to canvas1, the same frame that Canvas.Left and
                // Canvas.Top use.
                mousePoint = e.GetPosition(canvas1);
                mouseCtrl = sender;
            }
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // The left button must also still be pressed, so moving after a release that
            // Window_MouseUp did not receive moves nothing.
            if (IsMouseDown && e.LeftButton == MouseButtonState.Pressed)
            {
                Point inputPoint = e.GetPosition(canvas1);
                // The new left is the current left plus the mouse's movement since the last point.
                // Example: left 100, previous X 150, current X 160 gives left 110. The element
                // needs Canvas.Left and Canvas.Top set, because unset values read as NaN and the
                // result would stay NaN.
                Canvas.SetLeft((UIElement)mouseCtrl, inputPoint.X - (mousePoint.X - Canvas.GetLeft((UIElement)mouseCtrl)));
                Canvas.SetTop((UIElement)mouseCtrl, inputPoint.Y - (mousePoint.Y - Canvas.GetTop((UIElement)mouseCtrl)));
                mousePoint = inputPoint;
            }
        }

        private void Window_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (IsMouseDown)
            {
                // Ends the drag. mouseCtrl and mousePoint keep their values until the next press
                // overwrites them.
                IsMouseDown = false;
            }
        }

        /// <summary>
        /// Picks the code from the part of the path after the last '/'. Example: ".../Face/13.gif"
        /// gives "13.gif", which maps to "[呲牙]".
        /// </summary>
        private string ChangeFace(string path)
        {
            string[] patharray = path.Split('/');
            // This is the result for any file name not listed below. FaceLoad only creates 1.gif
            // to 96.gif, and all of these are listed.
            string result = "[微笑]";
            switch (patharray[patharray.Length - 1])
            {
                case "1.gif":
                    result = "[撇嘴]";
                    break;
                case "2.gif":
                    result = "[色]";
                    break;
                case "3.gif":
                    result = "[发呆]";
                    break;
                case "4.gif":
                    result = "[得意]";
                    break;
                case "5.gif":
                    result = "[流泪]";
                    break;
                case "6.gif":
                    result = "[含羞]";
                    break;
                case "7.gif":
                    result = "[闭嘴]";
                    break;
                case "8.gif":
                    result = "[睡]";
                    break;
                case "9.gif":
                    result = "[大哭]";
                    break;
                case "10.gif":
                    result = "[尴尬]";
                    break;
                case "11.gif":
                    result = "[发怒]";
                    break;
                case "12.gif":
                    result = "[调皮]";
                    break;
                case "13.gif":
                    result = "[呲牙]";
                    break;
                case "14.gif":
                    result = "[惊讶]";
                    break;
                case "15.gif":
                    result = "[难过]";
                    break;
                case "16.gif":
                    result = "[酷]";
                    break;
                case "17.gif":
                    result = "[冷汗]";
                    break;
                case "18.gif":
                    result = "[抓狂]";
                    break;
                case "19.gif":
                    result = "[吐]";
                    break;
                case "20.gif":
                    result = "[偷笑]";
                    break;
                case "21.gif":
                    result = "[可爱]";
                    break;
                case "22.gif":
                    result = "[白眼]";
                    break;
                case "23.gif":
                    result = "[傲慢]";
                    break;
                case "24.gif":
                    result = "[饥饿]";
                    break;
                case "25.gif":
                    result = "[困]";
                    break;
                case "26.gif":
                    result = "[惊恐]";
                    break;
                case "27.gif":
                    result = "[流汗]";
                    break;
                case "28.gif":
                    result = "[憨笑]";
                    break;
                case "29.gif":
                    result = "[大兵]";
                    break;
                case "30.gif":
                    result = "[奋斗]";
                    break;
                case "31.gif":
                    result = "[咒骂]";
                    break;
                case "32.gif":
                    result = "[疑问]";
                    break;
                case "33.gif":
                    result = "[嘘...]";
                    break;
                case "34.gif":
                    result = "[晕]";
                    break;

                case "35.gif":
                    result = "[折磨]";
                    break;
                case "36.gif":
                    result = "[衰]";
                    break;
                case "37.gif":
                    result = "[骷髅]";
                    break;
                case "38.gif":
                    result = "[敲打]";
                    break;
                case "39.gif":
                    result = "[再见]";
                    break;
                case "40.gif":
                    result = "[擦汗]";
                    break;
                case "41.gif":
                    result = "[抠鼻]";
                    break;
                case "42.gif":
                    result = "[鼓掌]";
                    break;
                case "43.gif":
                    result = "[糗大了]";
                    break;
                case "44.gif":
                    result = "[坏笑]";
                    break;
                case "45.gif":
                    result = "[左哼哼]";
                    break;
                case "46.gif":
                    result = "[右哼哼]";
                    break;
                case "47.gif":
                    result = "[哈欠]";
                    break;
                case "48.gif":
                    result = "[鄙视]";
                    break;
                case "49.gif":
                    result = "[委屈]";
                    break;
                case "50.gif":
                    result = "[快哭了]";
                    break;
                case "51.gif":
                    result = "[阴险]";
                    break;
                case "52.gif":
                    result = "[亲亲]";
                    break;
                case "53.gif":
                    result = "[吓]";
                    break;
                case "54.gif":
                    result = "[可怜]";
                    break;
                case "55.gif":
                    result = "[菜刀]";
                    break;
                case "56.gif":
                    result = "[西瓜]";
                    break;
                case "57.gif":
                    result = "[啤酒]";
                    break;
                case "58.gif":
                    result = "[篮球]";
                    break;
                case "59.gif":
                    result = "[乒乓球]";
                    break;
                case "60.gif":
                    result = "[咖啡]";
                    break;
                case "61.gif":
                    result = "[米饭]";
                    break;
                case "62.gif":
                    result = "[猪头]";
                    break;
                case "63.gif":
                    result = "[玫瑰]";
                    break;
                case "64.gif":
                    result = "[凋谢]";
                    break;
                case "65.gif":
                    result = "[红唇]";
                    break;
                case "66.gif":
                    result = "[爱心]";
                    break;
                case "67.gif":
                    result = "[心碎]";
                    break;
                case "68.gif":
                    result = "[蛋糕]";
                    break;
                case "69.gif":
                    result = "[闪电]";
                    break;
                case "70.gif":
                    result = "[炸弹]";
                    break;
                case "71.gif":
                    result = "[刀]";
                    break;
                case "72.gif":
                    result = "[足球]";
                    break;
                case "73.gif":
                    result = "[瓢虫]";
                    break;
                case "74.gif":
                    result = "[便便]";
                    break;
                case "75.gif":
                    result = "[月亮]";
                    break;
                case "76.gif":
                    result = "[太阳]";
                    break;
                case "77.gif":
                    result = "[礼物]";
                    break;
                case "78.gif":
                    result = "[抱抱]";
                    break;
                case "79.gif":
                    result = "[强]";
                    break;
                case "80.gif":
                    result = "[弱]";
                    break;
                case "81.gif":
                    result = "[握手]";
                    break;
                case "82.gif":
                    result = "[胜利]";
                    break;
                case "83.gif":
                    result = "[抱拳]";
                    break;
                case "84.gif":
                    result = "[勾引]";
                    break;
                case "85.gif":
                    result = "[拳头]";
                    break;
                case "86.gif":
                    result = "[差劲]";
                    break;
                case "87.gif":
                    result = "[爱你]";
                    break;
                case "88.gif":
                    result = "[No]";
                    break;
                case "89.gif":
                    result = "[Ok]";
                    break;
                case "90.gif":
                    result = "[爱情]";
                    break;
                case "91.gif":
                    result = "[飞吻]";
                    break;
                case "92.gif":
                    result = "[跳跳]";
                    break;
                case "93.gif":
                    result = "[发抖]";
                    break;
                case "94.gif":
                    result = "[怄火]";
                    break;
                case "95.gif":
                    result = "[转圈]";
                    break;
                case "96.gif":
                    result = "[磕头]";
                    break;
            }
            return result;
        }
    }

}
