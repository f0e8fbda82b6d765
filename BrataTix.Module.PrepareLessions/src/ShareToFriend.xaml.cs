/*
 * Lets the user share the current prepared lesson with chosen users. Friends are listed grouped by
 * GroupName alongside the school's teachers, and each pick adds a removable name chip to
 * ShareFriendList. Picking by mouse or touch adds a chip tagged with the user's WebID, the chip's
 * clear icon removes it, and the send handler reads those tags back and calls
 * PrepareLessionsViewModel.ShareToFriend with an optional message. The message box shows grey
 * placeholder text, and a control inside canvas1 can be dragged with the left mouse button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BrataTix.Module.PrepareLessions.ViewModel;
using BrataTix.CustomControls.Controls.Public;
using BrataTix.Common.Model;

namespace BrataTix.Module.PrepareLessions.Views
{
    public partial class ShareToFriend : Window
    {
        public ShareToFriend()
        {
            this.InitializeComponent();
            // The caption is the name of the first chapter whose PrepareID equals the view model's
            // current PrepareID; at least one such chapter must exist, or indexing [0] throws.
            LessionTxt.Text = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Where(a=>a.PrepareID == PrepareLessionsViewModel.Instance.PrepareID).ToList()[0].Name;
            this.WindowState = System.Windows.WindowState.Maximized;
            Group();

        }


        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        public void Group()
        {
            // Friends are shown through a ListCollectionView grouped by each item's GroupName
            // property, while school teachers are bound directly without grouping; the tab header
            // shows their count, e.g. 12 teachers gives 本校教师[12].
            ListCollectionView view = new ListCollectionView(PrepareLessionsViewModel.Instance.TeacherList);

            PropertyGroupDescription groupDescription = new PropertyGroupDescription("GroupName");

            view.GroupDescriptions.Add(groupDescription);

            FriendsList.ItemsSource = view;
            TeacherList.ItemsSource = PrepareLessionsViewModel.Instance.MySchoolTeacher;
            TeacherStack.Text = "本校教师[" + PrepareLessionsViewModel.Instance.MySchoolTeacher.Count() + "]";

        }

        public void Sort()
        {
            // The sort is queued on the dispatcher at normal priority, and existing sort
            // descriptions are cleared first so GroupName ascending is the only ordering.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                SortDescriptionCollection sorts = FriendsList.Items.SortDescriptions;
                sorts.Clear();
                System.ComponentModel.ListSortDirection direction = System.ComponentModel.ListSortDirection.Ascending;
                sorts.Add(new System.ComponentModel.SortDescription("GroupName", direction));

            }));
        }

        private void Border_Focus(object sender, RoutedEventArgs e)
        {
            // The placeholder string is matched literally here, in TextBox_LostFocus and in the
            // send handler, so all three must change together.
            if (MessageInfo.Text == "来说两句吧...")
            {
                MessageInfo.Text = "";
                MessageInfo.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (MessageInfo.Text == "")
            {
                MessageInfo.Text = "来说两句吧...";
                MessageInfo.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(182, 182, 182));
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each chip's Tag holds a WebID, so the users string ends with a trailing comma, e.g.
            // chips for WebIDs a and b give "a,b,".
            string users = "";
            foreach (var child in ShareFriendList.Children)
            {
                users += (child as Border).Tag + ",";
            }
            string message = MessageInfo.Text;
            // The placeholder is never sent as a message; it becomes an empty string.
            if (message == "来说两句吧...")
            {
                message = string.Empty;
            }
            // With no chips, no share request is sent and the window stays open.
            if (string.IsNullOrEmpty(users))
            {
                MessageAlert MessageAlert = new MessageAlert(0, "分享给好友", "请选择好友再分享！");
                MessageAlert.ShowDialog();
                return;
            }
            // On success the window closes; on failure it stays open with the chips and message
            // kept, so the user can try again.
            if (PrepareLessionsViewModel.Instance.ShareToFriend(users, PrepareLessionsViewModel.Instance.PrepareID, message))
            {
                MessageAlert MessageAlert = new MessageAlert(0, "分享给好友", "分享成功！");
                MessageAlert.ShowDialog();
                this.Close();
            }
            else
            {
                MessageAlert MessageAlert = new MessageAlert(0, "分享给好友", "分享失败！");
                MessageAlert.ShowDialog();
            }
        }



        /// <summary>
        /// Drag state: mousePoint is the last pointer position in canvas1 coordinates, and
        /// mouseCtrl is the element being dragged.
        /// </summary>
        Point mousePoint;
        Boolean IsMouseDown = false;
        object mouseCtrl;
        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                IsMouseDown = true;
                mousePoint = e.GetPosition(canvas1);
                mouseCtrl = sender;
            }
        }
        private void Window_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (IsMouseDown && e.LeftButton == MouseButtonState.Pressed)
            {
                Point ctrlpoint = e.GetPosition(canvas1);
                // The element moves by the pointer's change since the last event: with Left 100,
                // last X 150 and current X 160, the new Left is 160 - (150 - 100) = 110.
                // Canvas.Left and Canvas.Top must already be set on the element, since
                // Canvas.GetLeft returns NaN otherwise.
                Canvas.SetLeft((UIElement)(mouseCtrl), ctrlpoint.X - (mousePoint.X - Canvas.GetLeft((UIElement)(mouseCtrl))));
                Canvas.SetTop((UIElement)(mouseCtrl), ctrlpoint.Y - (mousePoint.Y - Canvas.GetTop((UIElement)(mouseCtrl))));
                // Updating mousePoint makes the next move apply only the new delta.
                mousePoint = ctrlpoint;
            }
        }
        private void Window_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (IsMouseDown)
            {
                this.IsMouseDown = false;
            }
        }



        private void List_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking a tab header toggles which of the two lists is visible; headers with other
            // names do nothing.
            switch ((sender as TextBlock).Name)
            {
                case "FriendsStack":
                    TeacherList.Visibility = System.Windows.Visibility.Collapsed;
                    FriendsList.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "TeacherStack":
                    FriendsList.Visibility = System.Windows.Visibility.Collapsed;
                    TeacherList.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        private void Friends_SelectionChanged(object sender, RoutedEventArgs e)
        {

            ListBoxItem ListItem = sender as ListBoxItem;
            foreach (var child in ShareFriendList.Children)
            {
                // Selection is deduplicated by the WebID in the Tag, so two users with the same
                // real name can both be chosen.
                if (Convert.ToString((child as Border).Tag) == (ListItem.Content as HQ_User).WebID)
                {
                    return;
                }
            }
            // Each chip is a bordered WrapPanel holding a "RealName(UserName)" label and a clear
            // icon. The Tag set below carries the WebID that the send handler and the duplicate
            // check read.
            Border selectedUserBorder = new Border();
            selectedUserBorder.BorderThickness = new System.Windows.Thickness(1);
            selectedUserBorder.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(205, 205, 205));
            selectedUserBorder.Margin = new System.Windows.Thickness(5);
            selectedUserBorder.Height = 25;
            selectedUserBorder.ToolTip = (ListItem.Content as HQ_User).RealName;
            WrapPanel wrap = new WrapPanel();
            wrap.Height = 25;
            var user = (ListItem.Content as HQ_User);
            Label nameLabel = new Label
            {
                Content = user.RealName + "(" + user.UserName + ")",
                FontSize = 12
            };
            Image image = new Image()
            {
                Width = 16,
                Height = 16,

            };
            image.Source = new BitmapImage(new Uri(@"../Image/clear.png", UriKind.Relative));
            image.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(image_PreviewMouseLeftButtonDown);
            wrap.Children.Add(nameLabel);
            wrap.Children.Add(image);
            selectedUserBorder.Tag = user.WebID;
            selectedUserBorder.Child = wrap;
            ShareFriendList.Children.Add(selectedUserBorder);
        }

        private void image_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clear icon through its WrapPanel to the chip Border, so this
            // relies on the exact nesting built when the chip was added.
            var border = (((sender as Image).Parent as WrapPanel).Parent as Border);
            ShareFriendList.Children.Remove(border);
        }

        private void Border_TouchDown(object sender, TouchEventArgs e)
        {
            // This is the touch counterpart of Friends_SelectionChanged, with the same duplicate
            // check and chip layout. Any change must be made to both, since the send and remove
            // handlers depend on the Tag and the nesting.
            ListBoxItem ListItem = sender as ListBoxItem;
            foreach (var child in ShareFriendList.Children)
            {
                if (Convert.ToString((child as Border).Tag) == (ListItem.Content as HQ_User).WebID)
                {
                    return;
                }
            }
            Border selectedUserBorder = new Border();
            selectedUserBorder.BorderThickness = new System.Windows.Thickness(1);
            selectedUserBorder.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(205, 205, 205));
            selectedUserBorder.Margin = new System.Windows.Thickness(5);
            selectedUserBorder.Height = 25;
            selectedUserBorder.ToolTip = (ListItem.Content as HQ_User).RealName;
            WrapPanel wrap = new WrapPanel();
            wrap.Height = 25;
            var user = (ListItem.Content as HQ_User);
            Label nameLabel = new Label
            {
                Content = user.RealName + "(" + user.UserName + ")",
                FontSize = 12
            };
            Image image = new Image()
            {
                Width = 16,
                Height = 16,

            };
            image.Source = new BitmapImage(new Uri(@"../Image/clear.png", UriKind.Relative));
            image.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(image_PreviewMouseLeftButtonDown);
            wrap.Children.Add(nameLabel);
            wrap.Children.Add(image);
            selectedUserBorder.Tag = user.WebID;
            selectedUserBorder.Child = wrap;
            ShareFriendList.Children.Add(selectedUserBorder);
        }

    }
}
