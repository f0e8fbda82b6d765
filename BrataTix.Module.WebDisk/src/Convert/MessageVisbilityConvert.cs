/*
 * Shows an element only when the bound value has text. Null, or a value whose ToString is empty,
 * gives Collapsed, and anything else gives Visible. A string of only whitespace still counts as
 * text and is shown.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BrataTix.Module.WebDisk.Convert
{
    public class MessageVisbilityConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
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
