/*
 * Shows an element for files that are not images and collapses it for images, the reverse of
 * ThumbVisibilityConvert, so a pair bound to the same name shows exactly one of the two. The check
 * uses the shared Utils.ExtDataSource list, which is filled on first use.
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
    public class OthorTypeFileVisibilityConvert : IValueConverter
    {
        /// <summary>
        /// A name counts as an image only if the first entry whose joined string contains the text
        /// after the last dot has Code 2. Null or unmatched names count as not images, so this
        /// converter shows them.
        /// </summary>
        public static bool IsImage(object value)
        {
            bool isImage = false;
            if (value != null)
            {
                if (Utils.Utils.ExtDataSource == null)
                {
                    Utils.Utils.ExtDataSource = Utils.Utils.GetExtDataSouce();
                }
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
            try
            {
                if (!IsImage(value))
                {
                    visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
