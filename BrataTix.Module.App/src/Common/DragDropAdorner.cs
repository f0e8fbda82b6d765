using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace BrataTix.Module.App.Common
{
    /// <summary>
    /// 拖动时跟随鼠标的图标: draws the dragged tile under the pointer. The mouse position is not
    /// updated while DoDragDrop runs, so the pointer is read from the screen on each redraw
    /// (the view calls AdornerLayer.Update from QueryContinueDrag).
    /// </summary>
    public class DragDropAdorner : Adorner
    {
        private readonly FrameworkElement mDraggedElement;

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref POINT pt);

        public DragDropAdorner(UIElement parent)
            : base(parent)
        {
            // Drops go to the tile under the pointer, not to this picture.
            IsHitTestVisible = false;
            mDraggedElement = parent as FrameworkElement;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            POINT screenPos = new POINT();
            if (mDraggedElement != null && GetCursorPos(ref screenPos))
            {
                Point pos = PointFromScreen(new Point(screenPos.X, screenPos.Y));
                Rect rect = new Rect(pos.X - mDraggedElement.ActualWidth / 2, pos.Y - mDraggedElement.ActualHeight / 2,
                    mDraggedElement.ActualWidth, mDraggedElement.ActualHeight);
                drawingContext.PushOpacity(0.7);
                drawingContext.DrawRectangle(new VisualBrush(mDraggedElement), null, rect);
                drawingContext.Pop();
            }
        }
    }
}
