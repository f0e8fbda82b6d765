/*
 * Returns whatever Utils.GetFileTypeImage24 produces for the bound value. ConvertBack hands values
 * back unchanged, so the binding works in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BrataTix.Module.WebDisk.Convert
{
    public class ListModeFileTypeToImageConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Utils.Utils.GetFileTypeImage24(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
