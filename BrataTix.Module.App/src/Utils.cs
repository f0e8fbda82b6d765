/*
 * Walks up the WPF visual tree from the given element and returns the first element of type T,
 * which may be the element itself, or null when the root is passed.
 */
using System.Windows;
using System.Windows.Media;

namespace BrataTix.Module.App.Views
{
    static class Utils
    {
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                if (obj is T)
                    return obj as T;
                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }

    }
}
