using System.Windows;

namespace BrataTix
{
    /// <summary>
    /// App.xaml 的交互逻辑: sets the program going, asks for a login, then shows the shell.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            Bootstrapper bootstrapper = new Bootstrapper();
            bootstrapper.Run();
            if (new LoginWindow().ShowDialog() == true)
                bootstrapper.Shell.Show();
            else
                Shutdown();
        }
    }
}
