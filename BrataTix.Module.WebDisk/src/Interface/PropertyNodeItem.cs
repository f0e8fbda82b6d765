using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

namespace BrataTix.Module.WebDisk.Interface
{
    /// <summary>A node of a folder or archive tree as a TreeView shows it.</summary>
    public class PropertyNodeItem
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public BitmapImage BitmapImage { get; set; }
        public ObservableCollection<PropertyNodeItem> Children { get; set; } = new ObservableCollection<PropertyNodeItem>();
    }
}
