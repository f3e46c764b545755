/*
 * Chooses a mouse cursor from a bound bool: true shows the AppStarting cursor and false the normal
 * arrow; converting back is not supported.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Windows.Input;

namespace PELNETO.Converter {
	public class BoolToCursorConverter : System.Windows.Data.IValueConverter {
		
		public BoolToCursorConverter() {}

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// A null or non-bool value makes this unboxing cast throw.
			if ((bool)value) {
				return System.Windows.Input.Cursors.AppStarting;
			}
			return System.Windows.Input.Cursors.Arrow;
		}
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new System.NotSupportedException();
		}
	}
}
