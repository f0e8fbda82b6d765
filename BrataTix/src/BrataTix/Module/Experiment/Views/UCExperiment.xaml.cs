/*
 * Experiment panel bound to the shared ExperimentViewModel singleton. On load it stores itself in
 * the view model, but only the first time. Under the Base theme it also refreshes the button list
 * layout and publishes ShowExperimentEvent for the current window. A mouse press on the demo grid
 * publishes HideExperimentEvent with the grid as sender.
 */
using BrataTix.Common.Events;
using BrataTix.Common.StaticObj;
using BrataTix.Module.Experiment.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BrataTix.Module.Experiment.Views
{
    /// <summary>
    /// UCExperiment.xaml 的交互逻辑
    /// </summary>
    public partial class UCExperiment : UserControl
    {
        ExperimentViewModel experimentVM;
        public UCExperiment()
        {
            InitializeComponent();
            experimentVM = ExperimentViewModel.Instance;
            this.DataContext = experimentVM;
            this.Loaded += UCExperiment_Loaded;
        }

        private void UCExperiment_Loaded(object sender, RoutedEventArgs e)
        {
            if (StaticVariables.GetThemeInUse() == Theme.Base)
            {
                // Only the first loaded instance is kept, so a later panel created with new
                // UCExperiment never replaces it in the view model.
                if (experimentVM.UCExperiment == null)
                    experimentVM.UCExperiment = this;
                // UpdateLayout measures and arranges the button list now rather than on the next
                // layout pass, before ShowExperimentEvent is raised.
                ButtonList.UpdateLayout();
                experimentVM.eventAggregator.GetEvent<ShowExperimentEvent>().Publish(StaticVariables.CurrentWiondow);
            }
            else
            {
                if (experimentVM.UCExperiment == null)
                    experimentVM.UCExperiment = this;
            }
        }

        private void gridDemo_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            experimentVM.eventAggregator.GetEvent<HideExperimentEvent>().Publish(sender);
        }

        public void ShowEx()
        {
            experimentVM.eventAggregator.GetEvent<ShowExperimentEvent>().Publish(StaticVariables.CurrentWiondow);
        }
    }
}
