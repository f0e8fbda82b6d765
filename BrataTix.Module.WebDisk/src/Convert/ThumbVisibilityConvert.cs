/*
 * Shows a thumbnail element only for image files, meaning the first ExtDataSource entry that
 * matches the name's extension has Code 2. Null names, unknown extensions and other file types
 * collapse it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using BrataTix.Module.WebDisk.Utils;

namespace BrataTix.Module.WebDisk.Convert
{
    public class ThumbVisibilityConvert : IValueConverter
    {
        public static bool IsImage(object value)
        {
            bool isImage = false;
            if (value != null)
            {
                if (Utils.Utils.ExtDataSource == null)
                {
                    Utils.Utils.ExtDataSource = Utils.Utils.GetExtDataSouce();
                }
                // Example: "a/b.jpeg" gives "jpeg", which is in the image entry, so the element is
                // Visible. "notes.txt" matches the text entry (Code 3) and collapses, and "README"
                // has no dot, so it is tested whole and matches nothing.
                string extName = value.ToString().Split('.').Last();
                List<Ext> matches = Utils.Utils.ExtDataSource.Where(ext => ext.Names.Contains(extName)).ToList();
                if (matches.Count > 0 && matches[0].Code == 2)
                {
                    isImage = true;
                }
            }
            return isImage;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            if (IsImage(value))
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
