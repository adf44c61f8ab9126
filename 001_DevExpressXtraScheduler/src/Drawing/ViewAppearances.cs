/*
 * The appearance collections of the views. Each appearance is kept under its name, so the painters'
 * default appearances, the view's and the control's appearances of the same name can be combined
 * into the paint appearance. BaseHeaderAppearance holds the five header appearances in fields that
 * a derived collection may point at appearances of another collection (WeekDayHeaderAppearance
 * does so for the week cell headers); BaseViewAppearance adds the appointment appearance, and the
 * day and week appearances add those named in DayViewAppearanceNames and WeekViewAppearanceNames.
 */
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Drawing {
	#region BaseHeaderAppearance
	public class BaseHeaderAppearance : BaseAppearanceCollection {
		public const string HeaderCaptionName = "HeaderCaption";
		public const string HeaderCaptionLineName = "HeaderCaptionLine";
		public const string AlternateHeaderCaptionName = "AlternateHeaderCaption";
		public const string AlternateHeaderCaptionLineName = "AlternateHeaderCaptionLine";
		public const string SelectionName = "Selection";
		protected AppearanceObject fHeaderCaption;
		protected AppearanceObject fHeaderCaptionLine;
		protected AppearanceObject fAlternateHeaderCaption;
		protected AppearanceObject fAlternateHeaderCaptionLine;
		protected AppearanceObject fSelection;
		public BaseHeaderAppearance() {
			CreateAppearances();
		}
		#region Properties
		public AppearanceObject HeaderCaption { get { return fHeaderCaption; } }
		public AppearanceObject HeaderCaptionLine { get { return fHeaderCaptionLine; } }
		public AppearanceObject AlternateHeaderCaption { get { return fAlternateHeaderCaption; } }
		public AppearanceObject AlternateHeaderCaptionLine { get { return fAlternateHeaderCaptionLine; } }
		public AppearanceObject Selection { get { return fSelection; } }
		#endregion
		protected virtual void CreateAppearances() {
			fHeaderCaption = GetAppearance(HeaderCaptionName);
			fHeaderCaptionLine = GetAppearance(HeaderCaptionLineName);
			fAlternateHeaderCaption = GetAppearance(AlternateHeaderCaptionName);
			fAlternateHeaderCaptionLine = GetAppearance(AlternateHeaderCaptionLineName);
			fSelection = GetAppearance(SelectionName);
		}
	}
	#endregion
	#region BaseViewAppearance
	public class BaseViewAppearance : BaseHeaderAppearance {
		public const string AppointmentName = "Appointment";
		public AppearanceObject Appointment { get { return GetAppearance(AppointmentName); } }
	}
	#endregion
	#region DayViewAppearance
	public class DayViewAppearance : BaseViewAppearance {
		public AppearanceObject TimeRuler { get { return GetAppearance(DayViewAppearanceNames.TimeRuler); } }
		public AppearanceObject TimeRulerLine { get { return GetAppearance(DayViewAppearanceNames.TimeRulerLine); } }
		public AppearanceObject TimeRulerHourLine { get { return GetAppearance(DayViewAppearanceNames.TimeRulerHourLine); } }
		public AppearanceObject TimeRulerNowLine { get { return GetAppearance(DayViewAppearanceNames.TimeRulerNowLine); } }
		public AppearanceObject TimeRulerNowArea { get { return GetAppearance(DayViewAppearanceNames.TimeRulerNowArea); } }
		public AppearanceObject AllDayArea { get { return GetAppearance(DayViewAppearanceNames.AllDayArea); } }
		public AppearanceObject AllDayAreaSeparator { get { return GetAppearance(DayViewAppearanceNames.AllDayAreaSeparator); } }
		public AppearanceObject SelectedAllDayArea { get { return GetAppearance(DayViewAppearanceNames.SelectedAllDayArea); } }
	}
	#endregion
	#region WeekViewAppearance
	public class WeekViewAppearance : BaseViewAppearance {
		BaseHeaderAppearance cellHeaderAppearance;
		public AppearanceObject CellHeaderCaption { get { return GetAppearance(WeekViewAppearanceNames.CellHeaderCaption); } }
		public AppearanceObject CellHeaderCaptionLine { get { return GetAppearance(WeekViewAppearanceNames.CellHeaderCaptionLine); } }
		public AppearanceObject TodayCellHeaderCaption { get { return GetAppearance(WeekViewAppearanceNames.TodayCellHeaderCaption); } }
		public AppearanceObject TodayCellHeaderCaptionLine { get { return GetAppearance(WeekViewAppearanceNames.TodayCellHeaderCaptionLine); } }
		/// <summary>
		/// The headers of the day cells, which show the cell header appearances of this collection.
		/// </summary>
		public BaseHeaderAppearance CellHeaderAppearanceObject {
			get {
				if (cellHeaderAppearance == null)
					cellHeaderAppearance = new WeekDayHeaderAppearance(this);
				return cellHeaderAppearance;
			}
		}
	}
	#endregion
}
