using System.Collections.ObjectModel;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// One page of tiles in the window manager: its windows and its number (from 1).
    /// </summary>
    public class WindowsPageModel
    {
        public ObservableCollection<WindowsManageModel> WindowList { get; set; }
        public int PageNum { get; set; }
        public bool IsSelected { get; set; }
    }
}
