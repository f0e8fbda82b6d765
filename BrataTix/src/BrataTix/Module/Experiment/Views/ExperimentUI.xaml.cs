/*
 * Button-region view that opens the experiment UI once from its constructor when a user is already
 * set, and again whenever OpenExperimentEvent is published. Opening records the shell window and
 * defers the work to the dispatcher. Under the Space theme it then shows a modal animated window
 * anchored on that shell; under any other theme it publishes ShowExperimentEvent for the current
 * window instead.
 */
using BrataTix.Common.Events;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System.Windows;
using System.Windows.Controls;

namespace BrataTix.Module.Experiment.Views
{
    /// <summary>
    /// ExperimentUI.xaml 的交互逻辑
    /// </summary>
    public partial class ExperimentUI : UserControl
    {
        public IEventAggregator eventAggregator;
        private static UCExperiment experimentPanel;
        private Window ShellWindow;
        public ExperimentUI()
        {
            InitializeComponent();
            if (StaticVariables.User != null)
            {
                // This call can come before eventAggregator is assigned below because
                // OpenExperiment only queues Func on the dispatcher, and the queued call runs
                // after the constructor returns.
                OpenExperiment(StaticVariables.CurrentWiondow);
            }
            this.eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            EventSubscribe();
        }

        private void EventSubscribe()
        {
            eventAggregator.GetEvent<OpenExperimentEvent>().Subscribe(OpenExperiment);
        }

        private void OpenExperiment(object obj)
        {
            ShellWindow = obj as Window;
            Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
        }

        public delegate void DeleFunc();

        public void Func()
        {
            if (StaticVariables.GetThemeInUse() == Theme.Space)
            {
                UCExperimentSpace window = new UCExperimentSpace(ShellWindow);
                // The storyboard starts only after the window content is rendered, because
                // StartStoryboard measures element positions that need a completed layout.
                window.ContentRendered += (sender, e) =>
                    {
                        window.StartStoryboard();
                    };
                window.ShowDialog();
            }
            else
            {
                experimentPanel = new UCExperiment();
                eventAggregator.GetEvent<ShowExperimentEvent>().Publish(StaticVariables.CurrentWiondow);
            }
        }
    }
}
