/*
 * Decodes every frame of the Source image at once. For more than one frame, a timer steps
 * frameIndex every 100 ms and redraws, and OnRender draws the current frame.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace BrataTix.CustomControls.Controls.Public
{
    /// <summary>
    /// An image that plays the frames of a GIF (or shows a still image) from the URI in Source.
    /// </summary>
    public class GifImage : FrameworkElement
    {
        private BitmapFrame[] frames = new BitmapFrame[0];
        private int frameIndex;
        private DispatcherTimer timer;
        private string source;

        public Stretch Stretch { get; set; }

        public string Source
        {
            get { return source; }
            set
            {
                source = value;
                // OnLoad reads the whole image here, before the setter returns.
                BitmapDecoder decoder = BitmapDecoder.Create(new Uri(value, UriKind.RelativeOrAbsolute), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                frames = new BitmapFrame[decoder.Frames.Count];
                decoder.Frames.CopyTo(frames, 0);
                frameIndex = 0;
                // One timer serves every later source. Only the first source with several frames
                // creates it, and the GIF's own frame delays are ignored.
                if (timer == null && frames.Length > 1)
                {
                    timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };
                    timer.Tick += (s, e) =>
                    {
                        // Wraps at the end, so four frames run 0, 1, 2, 3, 0.
                        frameIndex = (frameIndex + 1) % frames.Length;
                        InvalidateVisual();
                    };
                    timer.Start();
                }
                InvalidateVisual();
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (frames.Length == 0)
                return;
            BitmapFrame frame = frames[frameIndex];
            Rect area = new Rect(RenderSize);
            if (Stretch == Stretch.None)
                area = new Rect((RenderSize.Width - frame.Width) / 2, (RenderSize.Height - frame.Height) / 2, frame.Width, frame.Height);
            drawingContext.DrawImage(frame, area);
        }
    }
}
