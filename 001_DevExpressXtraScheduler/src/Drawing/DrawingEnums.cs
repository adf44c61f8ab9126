/*
 * The enumerations of the drawing layer: what an appointment shows of its time, which edges of an
 * appointment are its start and end, the kinds of headers, the parts of a week a week info lays
 * out, the indexes of the shadow pieces and of the cell colours in a colour scheme, and the kinds
 * of images an appointment shows.
 */
using System;

namespace DevExpress.XtraScheduler.Drawing {
	#region TimeShowing
	[Flags]
	public enum TimeShowing {
		None = 0x00,
		StartTime = 0x01,
		EndTime = 0x02,
		TimeAsClock = 0x04,
		Duration = 0x08,
		Bell = 0x10
	}
	#endregion
	#region AppointmentViewInfoBorders
	[Flags]
	public enum AppointmentViewInfoBorders {
		None = 0x00,
		Start = 0x01,
		End = 0x02,
		Both = Start | End
	}
	#endregion
	#region SchedulerHeaderType
	public enum SchedulerHeaderType {
		Day,
		DayOfWeek,
		Resource,
		VerticalResource
	}
	#endregion
	#region WeekViewInfoPart
	/// <summary>
	/// Whole and All both stand for the whole week; Left and Right for its halves.
	/// </summary>
	public enum WeekViewInfoPart {
		Whole,
		Left,
		Right,
		All = Whole
	}
	#endregion
	#region ShadowIndexes
	/// <summary>
	/// Positions of the pieces in the shadow image strip.
	/// </summary>
	public enum ShadowIndexes {
		BottomLeftCorner,
		BottomSide,
		BottomRightCorner,
		RightSide,
		TopRightCorner
	}
	#endregion
	#region SchedulerColors
	/// <summary>
	/// Positions in a resource colour scheme (Native.PredefinedColorSchemes): the cell borders
	/// first, the cell backgrounds last.
	/// </summary>
	public enum SchedulerColors {
		RulerText = 0,
		CellText = 1,
		CellAlternateBackground = 4,
		CellBackground = 5
	}
	#endregion
	#region AppointmentImageType
	public enum AppointmentImageType {
		Recurrence,
		RecurrenceException,
		Reminder,
		Custom
	}
	#endregion
}
