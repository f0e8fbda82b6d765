/*
 * Passes the bound value unchanged to Utils.GetFileTypeImage64 and returns its result to the
 * binding target. ConvertBack hands values back unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BrataTix.Module.WebDisk.Convert
{
    public class FileTypeToImageConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Utils.Utils.GetFileTypeImage64(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
