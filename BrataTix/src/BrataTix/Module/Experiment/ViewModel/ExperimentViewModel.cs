using BrataTix.Common.BaseClasses;
using BrataTix.Module.Experiment.Views;

namespace BrataTix.Module.Experiment.ViewModel
{
    /// <summary>
    /// The experiment views' shared view model: the panel shown in the shell, and the program's
    /// event aggregator (ViewModelBase).
    /// </summary>
    public class ExperimentViewModel : ViewModelBase
    {
        private static ExperimentViewModel instance;

        public static ExperimentViewModel Instance
        {
            get { return instance ?? (instance = new ExperimentViewModel()); }
        }

        public UCExperiment UCExperiment { get; set; }
    }
}
