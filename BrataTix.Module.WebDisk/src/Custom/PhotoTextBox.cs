using System.Windows.Controls;

namespace BrataTix.Module.WebDisk.Custom
{
    /// <summary>The search box of the web disk.</summary>
    public class PhotoTextBox : TextBox
    {
    }
}
