using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// One open part window as the window manager lists it: the control a part hands over with
    /// ShowUserControl/HideUserControl, its name, its icon and its thumbnail.
    /// </summary>
    public class WindowsManageModel : INotifyPropertyChanged
    {
        private Rectangle thumbnail;

        public string DisplayName { get; set; }
        public UserControl WinObject { get; set; }
        public string WinImage { get; set; }

        public Rectangle Thumbnail
        {
            get { return thumbnail; }
            set
            {
                thumbnail = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Thumbnail"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
