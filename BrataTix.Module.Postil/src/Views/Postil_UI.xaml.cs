using System.Windows;
using System.Windows.Controls;
using BrataTix.Common.Events;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;

namespace BrataTix.Module.Postil.Views
{
    /// <summary>
    /// The annotation host (hidden in its region): shows a preview with the floating tools over it,
    /// or the floating tools alone.
    /// </summary>
    public partial class Postil_UI : UserControl
    {
        public IEventAggregator eventAggregator;
        private FloatingToolsWin toolsWin;

        public Postil_UI()
        {
            this.InitializeComponent();
            eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<StartPostilFromPrepareLessionsEvent>().Subscribe(StartPostil);
            eventAggregator.GetEvent<OpenPostilBooksWinEvent>().Subscribe(OpenToolsWin);
            eventAggregator.GetEvent<OpenPostilSelectWinEvent>().Subscribe(OpenToolsWin);
        }

        /// <summary>The payload is { name, preview address }.</summary>
        private void StartPostil(object[] args)
        {
            WebBrowser browser = new WebBrowser();
            Window preview = new Window { Title = (string)args[0], Content = browser, WindowState = WindowState.Maximized };
            preview.Show();
            browser.Navigate((string)args[1]);
            OpenToolsWin(null);
        }

        private void OpenToolsWin(object obj)
        {
            if (toolsWin == null || !toolsWin.IsVisible)
            {
                toolsWin = new FloatingToolsWin();
                toolsWin.Show();
            }
            toolsWin.Activate();
        }
    }
}
