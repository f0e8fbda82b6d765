/*
 * Builds a topmost dialog whose buttons set YesBtnSelected and then close it. Type 1 gets Yes and
 * No, and every other type gets a single OK. The caller reads YesBtnSelected after the window
 * closes.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrataTix.CustomControls.Controls.Public
{
    /// <summary>
    /// The program's message box: type 0 shows the message with an OK button, type 1 asks a
    /// question with Yes and No (YesBtnSelected tells the answer).
    /// </summary>
    public class MessageAlert : Window
    {
        /// <summary>
        /// Stays false when the window is closed with its title-bar button, since only the buttons
        /// set it.
        /// </summary>
        public bool YesBtnSelected { get; private set; }

        public MessageAlert(int type, string title, string message)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(Button(type == 1 ? "是" : "确定", true));
            if (type == 1)
                buttons.Children.Add(Button("否", false));

            StackPanel body = new StackPanel { Margin = new Thickness(20), MinWidth = 260 };
            body.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 400, Margin = new Thickness(0, 0, 0, 16) });
            body.Children.Add(buttons);
            Content = body;
        }

        private Button Button(string text, bool yes)
        {
            // The first button answers yes and takes Enter. The No button takes Escape, which
            // records false. With any type other than 1, the OK button records true.
            Button button = new Button { Content = text, MinWidth = 70, Margin = new Thickness(8, 0, 0, 0), IsDefault = yes, IsCancel = !yes };
            button.Click += (s, e) =>
            {
                YesBtnSelected = yes;
                Close();
            };
            return button;
        }
    }
}
