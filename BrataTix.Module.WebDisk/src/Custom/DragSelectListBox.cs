/*
 * A ListBox that builds the rectangle spanned by the left press and release points. It raises
 * DragSelected with the items whose visible containers touch that rectangle, and the event args
 * carry that list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BrataTix.Module.WebDisk.Custom
{
    public class DragSelectedEventArgs : EventArgs
    {
        public DragSelectedEventArgs(IList items)
        {
            SlectedItems = items;
        }

        public IList SlectedItems { get; private set; }
    }

    /// <summary>
    /// A ListBox that reports the items under the rectangle the mouse is dragged over (DragSelected).
    /// A press and release a few pixels apart is a click and reports nothing.
    /// </summary>
    public class DragSelectListBox : ListBox
    {
        private Point? start;

        public event EventHandler<DragSelectedEventArgs> DragSelected;

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // Preview events tunnel down to the ListBox before an item sees the press, so the
            // start point is recorded even when an item handles the click.
            start = e.GetPosition(this);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (start == null)
                return;
            Rect area = new Rect(start.Value, e.GetPosition(this));
            start = null;
            // Rect accepts its two corners in any order, so dragging up or left also works;
            // (10,10) to (13,40) is 3 wide but 30 tall, so it counts as a drag.
            if (area.Width < 5 && area.Height < 5)
                return;
            IList items = Items.Cast<object>().Where(item =>
            {
                FrameworkElement container = ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
                return container != null && container.IsVisible
                    && area.IntersectsWith(container.TransformToAncestor(this).TransformBounds(new Rect(container.RenderSize)));
            }).ToList();
            if (DragSelected != null)
                DragSelected(this, new DragSelectedEventArgs(items));
        }
    }
}
