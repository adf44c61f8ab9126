// Stand-in for the outside DevExpress.Utils.FormatInfo: how an editor formats its value as text.
using System;

namespace DevExpress.Utils {
	public class FormatInfo {
		FormatType formatType = FormatType.None;
		string formatString = String.Empty;
		public FormatType FormatType { get { return formatType; } set { formatType = value; } }
		public string FormatString { get { return formatString; } set { formatString = value == null ? String.Empty : value; } }
		// The value as text in this format.
		public string GetDisplayText(object value) {
			if(value == null || value is DBNull)
				return String.Empty;
			IFormattable formattable = value as IFormattable;
			if(formattable != null && formatString.Length > 0 && formatType != FormatType.None)
				return formattable.ToString(formatString, null);
			return value.ToString();
		}
	}
}
