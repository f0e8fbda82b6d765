/*
 * Formats a byte count into a size label in B, KB, MB or GB, for any bound value whose string form
 * parses as an int.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BrataTix.Module.WebDisk.Convert
{
    public class FileSizeConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, and int.Parse throws for text that is not numeric
            // or is outside int range.
            return FileSize(int.Parse(value.ToString()));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// The size steps are 1024, 1,024,000 and 1,024,000,000, and integer division drops the
        /// remainder. For example, 1536 gives "1 KB" and 2,500,000 gives "2 MB", while zero or a
        /// negative size gives "-".
        /// </summary>
        public static string FileSize(int size)
        {
            string result = "-";
            if (size > 0)
            {
                if (size >= 1024 && size < 1024000)
                {
                    result = (size / 1024).ToString() + " KB";
                }
                else if (size < 1024)
                {
                    result = size.ToString() + " B";
                }
                else if (size >= 1024000 && size < 1024000000)
                {
                    result = (size / 1024000).ToString() + " MB";
                }
                else if (size >= 1024000000)
                {
                    result = (size / 1024000000).ToString() + " GB";
                }
            }
            return result;
        }
    }
}
