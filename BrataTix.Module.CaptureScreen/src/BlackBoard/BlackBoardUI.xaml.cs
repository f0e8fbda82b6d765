using BrataTix.Common.Events;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.Public;
using Microsoft.Practices.Prism.Events;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BrataTix.Module.BlackBoard
{
    /// <summary>
    /// The board: images sent to it and ink drawn over them. Any change leaves it unsaved until
    /// saved as a PNG under BlackBoardFileRootPath.
    /// </summary>
    public partial class BlackBoardUI : UserControl
    {
        private IEventAggregator eventAggregator;

        public BlackBoardUI(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;
        }

        /// <summary>Places the image (Base64 of its file bytes), each one a step below the last.</summary>
        public void AddImage(string base64)
        {
            BitmapImage source = new BitmapImage();
            source.BeginInit();
            // OnLoad reads the whole stream during EndInit, so the image no longer depends on the
            // MemoryStream afterwards.
            source.CacheOption = BitmapCacheOption.OnLoad;
            source.StreamSource = new MemoryStream(Convert.FromBase64String(base64));
            source.EndInit();
            // Stretch.None shows the image at its own pixel size.
            Image image = new Image { Source = source, Stretch = Stretch.None };
            // Strokes are not Children, so only images count. The third image (two children before
            // it) goes at (80, 80).
            InkCanvas.SetLeft(image, 20 + 30 * board.Children.Count);
            InkCanvas.SetTop(image, 20 + 30 * board.Children.Count);
            board.Children.Add(image);
            StaticVariables.BlackBoradHasSaved = false;
        }

        private void board_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            StaticVariables.BlackBoradHasSaved = false;
        }

        // While a stroke is drawn the window manager hides its panel.
        private void board_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            eventAggregator.GetEvent<BladkBoardDrawing>().Publish(true);
        }

        private void board_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            eventAggregator.GetEvent<BladkBoardDrawing>().Publish(false);
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            string tips = "保存成功！";
            try
            {
                Directory.CreateDirectory(StaticVariables.BlackBoardFileRootPath);
                // The file name is the time to the second; File.Create overwrites, so two saves in
                // the same second leave one file.
                string path = Path.Combine(StaticVariables.BlackBoardFileRootPath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".png");
                // At 96 DPI there is one bitmap pixel per board unit. The sizes are truncated, so
                // 300.6 becomes 300.
                RenderTargetBitmap bitmap = new RenderTargetBitmap((int)board.ActualWidth, (int)board.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(board);
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                using (FileStream stream = File.Create(path))
                {
                    encoder.Save(stream);
                }
                StaticVariables.BlackBoradHasSaved = true;
            }
            catch (Exception ex)
            {
                tips = "保存失败！";
                StaticVariables.LogException("BlackBoard->Save", ex.Message);
            }
            // The result is shown whether saving worked or not. BlackBoradHasSaved turns true only
            // on success.
            new MessageAlert(0, "友情提示", tips).ShowDialog();
        }
    }
}
