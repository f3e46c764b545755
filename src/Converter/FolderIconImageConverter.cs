using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace PELNETO.Converter
{
    /// <summary>
    /// Picks the tree icon from the node type, its expanded state and its item count; the selected
    /// value is read but never changes the icon.
    /// </summary>
    public class FolderIconImageConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            bool IsExpanded = (bool)value[0];
            bool IsSelected = (bool)value[1];
            int Type = (int)value[2];
            int ExistItem = (int)value[3];

            BitmapImage image = new BitmapImage();
            image.BeginInit();
            // Type 1 always gets the project icon, whether it is expanded or not.
            if (Type == 1)
            {
                image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileProj.png");
            }
            else if (Type == 2 || Type == 3)
            {
                // For types 2 and 3 an expanded node shows the open icon, even when it has no
                // items.
                if (IsExpanded)
                {
                    image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileOpen.png");
                }
                else
                {
                    // Only a count of exactly 0 counts as empty; any other count, negative
                    // included, shows the filled icon.
                    if (ExistItem == 0)
                    {
                        image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileEmpty.png");
                    }
                    else
                    {
                        image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileFill.png");
                    }
                }
            }
            else
            {
                // Unknown types fall back to the empty icon.
                image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileEmpty.png");
            }
            image.EndInit();

            return image;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
