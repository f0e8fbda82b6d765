/*
 * Shortens a file name for display. Names whose byte count in Encoding.Default is over 16 are cut
 * and end with "...", shorter names pass through unchanged, and null or empty input gives an empty
 * string.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace BrataTix.Module.WebDisk.Convert
{
    public class FileNameAbbreviationConvert : IValueConverter
    {
        /// <summary>
        /// Counts every character above code 127, which means any non-ASCII character and not only
        /// Chinese ones. Convert only checks whether the count is above zero.
        /// </summary>
        public static int ChineseCharacterCount(string value)
        {
            int count = 0;
            foreach (char c in value)
            {
                if (c > 127)
                {
                    count++;
                }
            }
            return count;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = "";
            string name = (string)value;
            if (!string.IsNullOrEmpty(name))
            {
                int byteCount = Encoding.Default.GetByteCount(name);
                if (byteCount > 16)
                {
                    // Example: ten characters of two bytes each give 20 bytes. Since 20 is not
                    // greater than 20 and non-ASCII characters are present, the last four
                    // characters are dropped, which leaves six characters plus "...".
                    if (name.Length * 2 > byteCount)
                    {
                        result = name.Substring(0, 8);
                    }
                    else if (ChineseCharacterCount(name) > 0)
                    {
                        result = name.Substring(0, name.Length - 4);
                    }
                    else
                    {
                        result = name.Substring(0, 15);
                    }
                    result += "...";
                }
                else
                {
                    result = name;
                }
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
