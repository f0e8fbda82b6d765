/*
 * Modal window that animates the experiment UI out from the shell's experiment button and back.
 * The constructor records the button's position in the shell and places the viewbox there.
 * StartStoryboard runs once the content is rendered; it starts registering the bundled OCX
 * controls on a background task, then patches the storyboard offsets and plays the opening
 * animation. Two flags gate closing: a left click on the window starts the close animation only
 * after opening has completed, and only once. Clicks on the inner elements are marked handled.
 */
using BrataTix.Common.CBase;
using BrataTix.Common.StaticObj;
using BrataTix.Module.Experiment.ViewModel;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace BrataTix.Module.Experiment.Views
{
    /// <summary>
    /// UCExperimentSpace.xaml
    /// </summary>
    public partial class UCExperimentSpace
    {
        Storyboard storyBoard = new Storyboard();
        Storyboard CloseStoryBoard = new Storyboard();
        ExperimentViewModel experimentVM;
        public UCExperimentSpace(Window shell)
        {
            InitializeComponent();
            experimentVM = ExperimentViewModel.Instance;
            this.DataContext = experimentVM;
            // The shell must contain an element named btnUCExperiment. pointStart is that
            // element's top-left corner in shell coordinates, and the viewbox starts there.
            ContentControl btn = shell.FindName("btnUCExperiment") as ContentControl;
            pointStart = btn.TranslatePoint(new Point(0, 0), shell);
            viewbox.Margin = new Thickness(pointStart.X, pointStart.Y, 0, 0);
            // The storyboards are taken from resources only on a size change, and until then the
            // fields hold empty storyboards without children, so StartStoryboard must not run
            // earlier.
            SizeChanged += (sender, e) =>
            {
                storyBoard = this.Resources["ExperimentStoryboard"] as Storyboard;
                CloseStoryBoard = this.Resources["CloseStoryboard"] as Storyboard;
                storyBoard.Completed += storyBoard_Completed;
            };
        }

        private void storyBoard_Completed(object sender, EventArgs e)
        {
            // Opening has finished, so from now on a click on the window may start closing.
            IsStartLoad = true;
        }

        private Point pointStart;
        private bool IsStartLoad, IsEndLoad;

        public void StartStoryboard()
        {
            // Registration runs at the same time as the animation and nothing waits for it. Each
            // call passes a file from the RegOCX folder under the application base directory.
            Task task = new Task(() =>
            {
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "COMCT332.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "COMDLG32.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "RICHTX32.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "Actbar2.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "BSE.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "cmax20.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "ColorPicker.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "cPopMenu.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "DBLIST32.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "DHTMLED.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "Font.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "McIconMenu.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "MSCOMCTL.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "prjChameleon.OCX"));
                CBaseMethod.RegsvrOCX(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegOCX", "Tree.OCX"));
            });
            task.Start();

            // These offsets move the viewbox from the button to endPoint. For example, a button at
            // (100, 50) and endPoint at (400, 300) give 300 and 250. The offsets become the second
            // key frame of the opening animations and the first key frame of the closing ones. The
            // XAML storyboards must keep key-frame animations at these child indexes.
            Point p = endPoint.TranslatePoint(new Point(0, 0), this);

            (storyBoard.Children[1] as DoubleAnimationUsingKeyFrames).KeyFrames[1].Value = p.X - pointStart.X;
            (storyBoard.Children[2] as DoubleAnimationUsingKeyFrames).KeyFrames[1].Value = p.Y - pointStart.Y;

            (CloseStoryBoard.Children[63] as DoubleAnimationUsingKeyFrames).KeyFrames[0].Value = p.X - pointStart.X;
            (CloseStoryBoard.Children[64] as DoubleAnimationUsingKeyFrames).KeyFrames[0].Value = p.Y - pointStart.Y;
            storyBoard.Begin();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Replays the opening animation, which also repeats every OCX registration.
            StartStoryboard();
        }

        private void Window_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // IsStartLoad blocks closing while the opening animation runs, and IsEndLoad keeps a
            // second click from restarting the close animation.
            if (IsStartLoad && !IsEndLoad)
            {
                IsEndLoad = true;
                CloseStoryBoard.Begin();
            }
        }

        private void Young_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the click handled keeps it from bubbling up to the window's handler, where
            // it would start closing; the handlers below do the same for their elements.
            e.Handled = true;
        }

        private void viewbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Small_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Mid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Big_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {
            IsEndLoad = false;
            // Closes rather than hides: each opening makes a new window, so a hidden one is never
            // shown again.
            Close();
        }

        public EventHandler CloseStoryBoard_Completed
        {
            get;
            set;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes at once, without the close animation.
            Close();
        }

        private void processCommand(string fileName)
        {
            // Runs the named file from the startup folder, hidden and with its output redirected,
            // at most once per configuration. After the file is started, IsBatRun is written as
            // true, so later calls do nothing while that setting stays true.
            if (StaticVariables.GetUriByKey("IsBatRun") == "false")
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\" + fileName;
                startInfo.Verb = "runas";
                startInfo.CreateNoWindow = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;

                Process.Start(startInfo);
                StaticVariables.ChangeConfiguration("IsBatRun", "true");
            }
        }
    }
}
