using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace PELNETO.Converter
{
    /// <summary>
    /// Picks the user name background: the selected brush first, the default brush when the screen
    /// area is -1, otherwise an image for the active or inactive state.
    /// </summary>
    public class UserNameLBBGColor : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            bool IsSelect = false;
            // Only value[0] is tolerated as a non-bool (for example unset), and it counts as not
            // selected; the other values are hard-cast and throw if they are missing or of the
            // wrong type.
            if ((value[0]) is bool) IsSelect = (bool)value[0];
            int screenAreaNo = (int)value[1];
            bool IsActive = (bool)value[2];
            if (IsSelect)
            {
                //name select
                return (Brush)Application.Current.FindResource("BackGroundSelectedBlush");
            }
            else
            {
                // A screen area of -1 gets the plain default brush even when the user is active.
                if (screenAreaNo == -1)
                {
                    // non active default color
                    return (Brush)Application.Current.FindResource("BackGroundDefaultBlush");
                }
            }
            ImageBrush ib = new ImageBrush();
            Image groupImg = new Image();

            groupImg.BeginInit();
            if (IsActive)
            {
                groupImg.Source = new BitmapImage(new Uri(@"pack://application:,,,/PELNETO;component/img/UserNameBkActive.png"));
            }
            else
            {
                groupImg.Source = new BitmapImage(new Uri(@"pack://application:,,,/PELNETO;component/img/UserNameBkNonActive.png"));
            }

            groupImg.EndInit();
            ib.ImageSource = groupImg.Source;
            return ib;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
