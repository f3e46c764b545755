/*
 * Chooses the image for a thumbnail. When the first bound value, a disconnect flag, is true, it
 * builds and returns a new disconnect image. Otherwise it passes the second bound value through
 * unchanged. The binding order matters, since value[0] is unboxed to bool and value[1] is cast to
 * ImageSource.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace PELNETO.Converter
{
    public class ThumbnailImageConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool disconnectFlag = (bool)value[0];
            // A null thumbnail is allowed and is returned as null while connected.
            var thumbImage = (System.Windows.Media.ImageSource)value[1];

            if (disconnectFlag == true)
            {
                BitmapImage disconnectImage = new BitmapImage();
                disconnectImage.BeginInit();
                disconnectImage.UriSource = new Uri(@"pack://application:,,,/PELNETO;component/img/thumbnail_disconnect.png", UriKind.Absolute);
                disconnectImage.EndInit();
                return disconnectImage;
            }
            else
            {
                return thumbImage;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
