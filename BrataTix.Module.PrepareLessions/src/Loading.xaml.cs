/*
 * A window that only loads its XAML content and adds no behaviour of its own.
 */
using BrataTix.CustomControls.Controls.PrepareLessions;
using System.Windows;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// Loading.xaml 的交互逻辑
    /// </summary>
    public partial class Loading : Window
    {
        public Loading()
        {
            InitializeComponent();
        }
    }
}
