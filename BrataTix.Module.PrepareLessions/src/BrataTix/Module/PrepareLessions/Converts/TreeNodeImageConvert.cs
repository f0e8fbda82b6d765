/*
 * Turns a tree node's numeric value into its icon image for WPF binding. A null value gives a
 * blank BitmapImage, 1 or 2 give the lesson image, and any other number gives the folder image.
 * Convert reads the chosen pack resource into a byte array, and ByteArrayToBitmapImage then
 * decodes that array into a frozen bitmap.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace BrataTix.Module.PrepareLessions.Converts
{
    class TreeNodeImageConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            BitmapImage bmpImage = new BitmapImage();
            if (value != null)
            {
                System.Uri resourceUri = new Uri("pack://application:,,,/BrataTix.Module.PrepareLessions;component/Image/ext_folder_24px.gif", UriKind.RelativeOrAbsolute);

                // The value must be a boxed int, because unboxing any other type throws
                // InvalidCastException.
                if ((int)value == 2 || (int)value == 1)
                     resourceUri = new Uri("pack://application:,,,/BrataTix.Module.PrepareLessions;component/Image/lessionImg.png", UriKind.RelativeOrAbsolute);
                System.Windows.Resources.StreamResourceInfo streamInfo = System.Windows.Application.GetResourceStream(resourceUri);
                System.IO.Stream stream = streamInfo.Stream;              
                byte[] byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, byteArray.Length);
                // The resource stream is disposed before decoding, so the bytes are passed on and
                // wrapped in a new MemoryStream.
                stream.Dispose();
                bmpImage = ByteArrayToBitmapImage(byteArray);
            }
            return bmpImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        { 
            // The value is returned unchanged.
            return value;
        }

        /// <summary>
        /// OnLoad reads all image data at EndInit, so the MemoryStream is not needed afterwards,
        /// and Freeze makes the bitmap read-only and usable across threads. Any failure while
        /// decoding returns null.
        /// </summary>
        public static BitmapImage ByteArrayToBitmapImage(byte[] byteArray)
        {
            BitmapImage bmp = null;

            try
            {
                bmp = new BitmapImage();
                bmp.BeginInit();
                bmp.CacheOption = BitmapCacheOption.OnLoad;
                bmp.StreamSource = new System.IO.MemoryStream(byteArray);
                bmp.EndInit();
                bmp.Freeze();
            }
            catch
            {
                bmp = null;
            }

            return bmp;
        }
    }
}
