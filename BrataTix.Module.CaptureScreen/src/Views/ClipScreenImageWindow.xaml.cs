/*
 * Modal window for editing a clipped screen image. Each constructor clears
 * HelperMothed.ClipViewModel before calling CreateClipViewModel and binds the result as the
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using BrataTix.Module.CaptureScreen.CaptureThumb;
using BrataTix.Module.CaptureScreen.ViewModel;
using BrataTix.Common.PublicEnum;
using Microsoft.Practices.Prism.Events;
using BrataTix.Common.Events;
using Microsoft.Practices.ServiceLocation;

namespace BrataTix.Module.CaptureScreen.Views
{
    /// <summary>
    /// ClipScreenImageWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ClipScreenImageWindow : Window
    {
        public IEventAggregator eventAggregator;

        public ClipScreenImageWindow()
        {
            InitializeComponent();
            HelperMothed.ClipViewModel = null;
            ClipScreenImageWindowViewModel provider = HelperMothed.CreateClipViewModel();
            this.DataContext = provider;
        }

        public ClipScreenImageWindow(string fromSrc)
        {
            InitializeComponent();
            HelperMothed.ClipViewModel = null;
            ClipScreenImageWindowViewModel provider = HelperMothed.CreateClipViewModel();
            this.DataContext = provider;
            // The contents of fromSrc are never read. Choosing this overload is what sets
            // IsFromIM, which the capture menu reads to pick its share button tooltip.
            HelperMothed.ClipViewModel.IsFromIM = true;
        }
    }
}
