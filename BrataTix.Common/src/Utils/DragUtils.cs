/*
 * Walks up the WPF visual tree from an element to its nearest ancestor of a given type, or null if
 * there is none.
 */
using System.Windows;
using System.Windows.Media;

namespace BrataTix.Common.Utils
{
    public static class DragUtils
    {
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                // The starting element itself is tested first.
                if (obj is T)
                {
                    return obj as T;
                }
                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
}
