// Stand-in for the enums of the outside namespace DevExpress.Utils (alignment, tool-tip icons, formats).
using System;

namespace DevExpress.Utils {
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum DefaultBoolean { True, False, Default }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum Locations { Default, Top, Bottom, Left, Right }
	public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
}
