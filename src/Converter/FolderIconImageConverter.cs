/*
 * Turns four bound values (expanded flag, selected flag, item type and item count) into a tree
 * node icon, built as a BitmapImage from a pack resource URI. Folder and root items get an open,
 * empty or filled icon, and any type not matched below falls back to the empty icon. Only the
 * forward conversion is supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using PELNETO.Model.Core;

namespace PELNETO.Converter
{
    public class FolderIconImageConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding must supply values in exactly this order and with these types: a null
            // entry throws on unboxing, and an entry of another type throws InvalidCastException.
            bool IsExpanded = (bool)value[0];
            bool IsSelected = (bool)value[1];
            int itemType = (int)value[2];
            int itemCount = (int)value[3];

            BitmapImage image = new BitmapImage();
            image.BeginInit();
            // A projector item always gets the project icon, whether it is expanded or not.
            if (itemType == MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT)
            {
                image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileProj.png");
            }
            else if (itemType == MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_DIR || itemType == MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_ROOT)
            {
                // For a folder or the root an expanded node shows the open icon, even when it has no
                // items.
                if (IsExpanded)
                {
                    image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileOpen.png");
                }
                else
                {
                    // For a collapsed folder, an item count of 0 gives the empty icon, while a
                    // count of 3 gives the filled one.
                    if (itemCount == 0)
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
                image.UriSource = new Uri("pack://application:,,,/PELNETO;component/img/TreeProfileEmpty.png");
            }
            // UriSource must be set between BeginInit and EndInit, because the image settings are
            // applied when EndInit is called.
            image.EndInit();

            return image;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // An icon cannot be mapped back to node state, so a two-way binding fails here.
            throw new NotSupportedException();
        }
    }
}
