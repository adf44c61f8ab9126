/*
 * Holds constant strings for category and property names and a set of predefined appointment label
 * colours.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraScheduler.Native
{
	#region SRCategoryNames
	public sealed class SRCategoryNames
	{
		/// <summary>
		/// The string values, not the field names, are the text these constants supply.
		/// </summary>
		public const string View = "View";
		public const string Appearance = "Appearance";
		public const string Data = "Data";
		public const string Behavior = "Behavior";
		public const string Options = "Options";

		public const string Scheduler = "Scheduler";
		public const string CustomDraw = "Custom Draw";
		public const string OptionsCustomization = "Options Customization";
		public const string Design = "Design";
		public const string Printing = "Printing";
	}
	#endregion

	#region SRPropertyNames
	/// <summary>
	/// Each constant's value is the same text as its own field name.
	/// </summary>
	public sealed class SRPropertyNames
	{
		public const string Type = "Type";
		public const string Id = "Id";
		public const string PatternId = "PatternId";
		public const string Start = "Start";
		public const string End = "End";
		public const string Duration = "Duration";
		public const string Subject = "Subject";
		public const string Location = "Location";
		public const string ResourceId = "ResourceId";
		public const string RecurrenceIndex = "RecurrenceIndex";
		public const string OccurrenceCount = "OccurrenceCount";
	}
	#endregion

	#region AppointmentLabelColor
	/// <summary>
	/// The members are static readonly rather than const because Color is a struct and cannot be a
	/// compile-time constant.
	/// </summary>
	public sealed class AppointmentLabelColor
	{
		/// <summary>
		/// None takes the system window colour, so it follows the current colour scheme; the other
		/// labels are fixed opaque colours built from red, green and blue values.
		/// </summary>
		public static readonly Color None = SystemColors.Window;
		public static readonly Color Important = Color.FromArgb(255, 194, 190);
		public static readonly Color Business = Color.FromArgb(168, 213, 255);
		public static readonly Color Personal = Color.FromArgb(193, 244, 156);
		public static readonly Color Vacation = Color.FromArgb(243, 228, 199);
		public static readonly Color MustAttend = Color.FromArgb(244, 206, 147);
		public static readonly Color TravelRequired = Color.FromArgb(199, 244, 255);
		public static readonly Color NeedsPreparation = Color.FromArgb(207, 219, 152);
		public static readonly Color Birthday = Color.FromArgb(224, 207, 233);
		public static readonly Color Anniversary = Color.FromArgb(141, 233, 223);
		public static readonly Color PhoneCall = Color.FromArgb(255, 247, 165);
	}
	#endregion
}
