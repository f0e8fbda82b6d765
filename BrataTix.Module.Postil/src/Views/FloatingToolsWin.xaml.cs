/*
 * A full-screen ink window hosts a draggable floating toolbar, held in a Thumb, that docks to the
 * nearest screen edge. Loading sizes the window and ink canvas to the primary screen and puts the
 * toolbar near the top-right corner. During a drag, each move shifts the thumb, works out which
 * edge the pointer is within 30 units of, and snaps the thumb partly off that edge. The result is
 * passed to the toolbar's EndToMove_Up. Near a corner, the thumb is then pulled into that corner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using BrataTix.Common;
using BrataTix.Log;


namespace BrataTix.Module.Postil.Views
{
    public partial class FloatingToolsWin : Window
    {
        /// <summary>
        /// This instance is replaced in Window_Loaded by the control named "customU" in thumb1's
        /// template, so EndToMove_Up reaches the visible toolbar.
        /// </summary>
        FloatingToolsControl ftc = new FloatingToolsControl();
        /// <summary>
        /// Holds the edge found on the last drag step, or an empty string when the pointer was near
        /// no edge.
        /// </summary>
        string side = "center";
        double miniSize = 30;
        public FloatingToolsWin()
        {
            this.InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Width = SystemParameters.PrimaryScreenWidth;
            this.Height = SystemParameters.PrimaryScreenHeight;
            inkCanvas.Width = this.Width;
            inkCanvas.Height = this.Height;
            thumb1.SetValue(Canvas.LeftProperty, SystemParameters.PrimaryScreenWidth - 300);
            thumb1.SetValue(Canvas.TopProperty, 0.0);
            ftc = (FloatingToolsControl)thumb1.Template.FindName("customU", thumb1);
        }
        /// <summary>
        /// Checks left and right before top and bottom, so corners count as a side edge: (10, 10)
        /// gives "left". With a width of 1920, x = 1900 passes 1900 &gt;= 1890 and gives "right".
        /// </summary>
        private string SideAt(double x, double y)
        {
            string res = string.Empty;
            if (x <= miniSize)
            {
                res = "left";
            }
            else if (x >= SystemParameters.PrimaryScreenWidth - miniSize)
            {
                res = "right";
            }
            else if (y <= miniSize)
            {
                res = "top";
            }
            else if (y >= SystemParameters.PrimaryScreenHeight - miniSize)
            {
                res = "bottom";
            }
            return res;
        }
        private void DragDelta(object sender, DragDeltaEventArgs e)
        {
            Canvas.SetLeft(thumb1, Canvas.GetLeft(thumb1) + e.HorizontalChange);
            Canvas.SetTop(thumb1, Canvas.GetTop(thumb1) + e.VerticalChange);
            Point pos = Mouse.GetPosition(thumb1);
            // The window covers the primary screen from 0,0, so a point in it is a screen position in
            // the units of PrimaryScreenWidth (device pixels differ on a scaled display).
            Point posFromScreen = (e.Source as FrameworkElement).TranslatePoint(pos, this);
            side = SideAt(posFromScreen.X, posFromScreen.Y);
            switch (side)
            {
                case "left":
                    // A negative Left hides part of the thumb past the edge. Right and bottom use
                    // screen size minus 100 to match.
                    Canvas.SetLeft(thumb1, -100);
                    break;
                case "top":
                    Canvas.SetTop(thumb1, -100);
                    break;
                case "right":
                    Canvas.SetLeft(thumb1, SystemParameters.PrimaryScreenWidth - 100);
                    break;
                case "bottom":
                    Canvas.SetTop(thumb1, SystemParameters.PrimaryScreenHeight - 100);
                    break;
                default:
                    break;
            }
            // Runs on every drag step, including when side is empty, so the toolbar can restore
            // itself after leaving an edge.
            ftc.EndToMove_Up(side);
            // Each corner rule returns at once, so a point with both X and Y within 50 of a corner
            // applies just one clamp.
            if ((side == "left" || side == "right") && posFromScreen.Y < 50)
            {
                Canvas.SetTop(thumb1, 0);
                return;
            }
            
            if ((side == "left" || side == "right") && posFromScreen.Y > SystemParameters.PrimaryScreenHeight - 50)
            {
                Canvas.SetTop(thumb1, SystemParameters.PrimaryScreenHeight-200);
                return;
            }

            if ((side == "top" || side == "bottom") && posFromScreen.X < 50)
            {
                Canvas.SetLeft(thumb1, 0);
                return;
            }
            if ((side == "top" || side == "bottom") && posFromScreen.X > SystemParameters.PrimaryScreenWidth - 50)
            {
                Canvas.SetLeft(thumb1, SystemParameters.PrimaryScreenWidth - 200);
            }
        }
    }
}
