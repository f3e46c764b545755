/*
 * Returns true when a bound display mode matches the mode assigned to a numbered radio button, so
 * a multi-binding can mark that button checked; both bound values must be boxed ints, and
 * conversion runs one way only.
 */
using PELNETO.Model.Core;

namespace PELNETO.Converter {
	
	public class UserPanelRBConverter : System.Windows.Data.IMultiValueConverter {
		
		public UserPanelRBConverter() {}
		
		public object Convert(object[] value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			int dispMode;
			int radiobuttonNumber;
			bool flag = false;
			dispMode = (int)value[0];
			radiobuttonNumber = (int)value[1];
			// Button 3 pairs with DISP_MODE_4; numbers outside 1 to 3 leave the result false.
			switch(radiobuttonNumber)
			{
				case 1:
				if(dispMode == MppApiUserInfo.DISP_MODE_1) {flag = true;}
				break;
				
				case 2:
				if(dispMode == MppApiUserInfo.DISP_MODE_2) {flag = true;}
				break;
				
				case 3:
				if(dispMode == MppApiUserInfo.DISP_MODE_4) {flag = true;}
				break;
			}
			
			return flag;
		}
		
		public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new System.NotSupportedException();
		}
	}
}
