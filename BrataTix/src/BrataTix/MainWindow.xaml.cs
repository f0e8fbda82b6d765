using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using System.Windows;
using System.Windows.Controls;

namespace BrataTix
{
    /// <summary>
    /// The shell: the regions the modules register into, the buttons that open the parts, and the
    /// area where the controls the parts hand over are shown.
    /// </summary>
    public partial class MainWindow : Window
    {
        private IEventAggregator eventAggregator;
        private int topZIndex;

        public MainWindow()
        {
            InitializeComponent();
            StaticVariables.CurrentWiondow = this;
            StaticVariables.AppRegion = appRegion;
            eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<ShowExperimentEvent>().Subscribe(ShowExperiment);
            eventAggregator.GetEvent<HideExperimentEvent>().Subscribe(obj => experimentHost.Visibility = Visibility.Collapsed);
            eventAggregator.GetEvent<ShowUserControl>().Subscribe(ShowUserControl);
            eventAggregator.GetEvent<HideUserControl>().Subscribe(model => userControlHost.Children.Remove(model.WinObject));
            eventAggregator.GetEvent<UCBringToFront>().Subscribe(obj => BringToFront((UserControl)obj));
            eventAggregator.GetEvent<MinUserControl>().Subscribe(uc => uc.Visibility = Visibility.Collapsed);
            SizeChanged += (sender, e) => eventAggregator.GetEvent<ScreenResolutionChanged>().Publish(e.NewSize);
        }

        /// <summary>
        /// The experiment panel's region is declared when the panel is first shown, so its view is
        /// loaded (and asks to be shown) only then. The payload differs between publishers and is
        /// not used.
        /// </summary>
        private void ShowExperiment(object obj)
        {
            if (RegionManager.GetRegionName(experimentHost) == null)
                RegionManager.SetRegionName(experimentHost, "BrataTix.Module.Experiment");
            experimentHost.Visibility = Visibility.Visible;
        }

        private void ShowUserControl(WindowsManageModel model)
        {
            if (!userControlHost.Children.Contains(model.WinObject))
                userControlHost.Children.Add(model.WinObject);
            BringToFront(model.WinObject);
        }

        private void BringToFront(UserControl uc)
        {
            uc.Visibility = Visibility.Visible;
            Panel.SetZIndex(uc, ++topZIndex);
        }

        private void btnPrepareLessions_Click(object sender, RoutedEventArgs e)
        {
            eventAggregator.GetEvent<OpenPrepareLessionsEvent>().Publish(null);
        }

        /// <summary>
        /// The web disk is loaded on the first click (its view then opens itself); later clicks
        /// reopen it through the event.
        /// </summary>
        private void btnWebDisk_Click(object sender, RoutedEventArgs e)
        {
            Common.LoadModule.LoadModule.LoadModuleMethod("BrataTix.Module.WebDisk", res =>
            {
                if (res)
                    eventAggregator.GetEvent<OpenWebDiskEvent>().Publish(null);
            });
        }

        /// <summary>
        /// The app centre lies under the parts' area: the shown parts are hidden so that it is seen
        /// (the window manager brings them back).
        /// </summary>
        private void btnAppCenter_Click(object sender, RoutedEventArgs e)
        {
            foreach (UIElement uc in userControlHost.Children)
                uc.Visibility = Visibility.Collapsed;
            eventAggregator.GetEvent<OpenAppCenterEvent>().Publish(null);
        }

        private void btnWindowsManage_Click(object sender, RoutedEventArgs e)
        {
            eventAggregator.GetEvent<OpenWindowsManage>().Publish(null);
        }

        private void btnExperiment_Click(object sender, RoutedEventArgs e)
        {
            eventAggregator.GetEvent<OpenExperimentEvent>().Publish(this);
        }
    }
}
