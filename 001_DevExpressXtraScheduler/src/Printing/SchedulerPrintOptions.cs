/*
 * Print style settings for weekly and monthly calendar printouts, built as a chain of classes
 * where each level adds its own options. Every level extends the same four steps: storing to a
 * serializable object, loading from one, copying into a new style, and restoring defaults. Each
 * level calls the base version before handling its own fields. The date-range level keeps a custom
 * range and a separate default range, and the UseDefaultRange flag decides which one is in effect.
 * Setting either range date turns that flag off, so the order of assignments matters wherever the
 * flag is restored.
 */
using System;
using System.Text;
using System.ComponentModel;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.Printing {
	#region PrintStyleWithDateRange (abstract class)
	/// <summary>
	/// Holds the printed date range: either the custom start and end, or the default range supplied
	/// through SetDefaultRange.
	/// </summary>
	public abstract class PrintStyleWithDateRange : SchedulerPrintStyle { 
		#region Fields

		DateTime startRangeDate;
		DateTime endRangeDate;
		/// <summary>
		/// Holds the last range passed to SetDefaultRange, so SetDefaultValue can put it back even
		/// after a custom range replaced the current dates.
		/// </summary>
		DateTime defaultRangeStart = DateTime.MinValue;
		DateTime defaultRangeEnd = DateTime.MinValue;
		bool useDefaultRange = true;

		#endregion
		public PrintStyleWithDateRange(bool baseStyle) : base(baseStyle) { 
		}

		#region Properties

		public DateTime StartRangeDate { 
			get { return startRangeDate; }
			// Any explicit assignment switches the style to a custom range, even if the value is
			// unchanged.
			set { 
				startRangeDate = value;
				useDefaultRange = false;
			}
		}

		public DateTime EndRangeDate { 
			get { return endRangeDate; }
			set { 
				endRangeDate = value;
				useDefaultRange = false;
			}
		}

		#endregion

		/// <summary>
		/// The current range follows the default only while UseDefaultRange is true. For example,
		/// after StartRangeDate was set by hand, this call stores the new defaults but leaves the
		/// custom dates in place.
		/// </summary>
		public void SetDefaultRange(DateTime start, DateTime end) { 
			if (UseDefaultRange) {
				startRangeDate = start;
				endRangeDate = end;
			}
			defaultRangeStart = start;
			defaultRangeEnd = end;
		}

		[DefaultValue(true)]
		public bool UseDefaultRange { 
			get { return useDefaultRange; }
			set { useDefaultRange = value; }
		}

		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.StartRangeDate = StartRangeDate;
			serializableObject.EndRangeDate = EndRangeDate;
			serializableObject.UseDefaultRange = UseDefaultRange;
		}

		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			// The dates go through the property setters, which clear the flag, so the flag must be
			// read back after them. Otherwise every loaded style would come out with a custom
			// range.
			StartRangeDate = serializableObject.StartRangeDate;
			EndRangeDate = serializableObject.EndRangeDate;
			UseDefaultRange = serializableObject.UseDefaultRange;
		}

		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;
			PrintStyleWithDateRange r = style as PrintStyleWithDateRange;
			// Compares the flag and both current dates, so two styles that follow different
			// default ranges are not equal.
			return UseDefaultRange == r.UseDefaultRange &&
				StartRangeDate == r.StartRangeDate &&
				EndRangeDate == r.EndRangeDate;
		}

		/// <summary>
		/// Follows the designer ShouldSerialize convention: the date is written out only for a
		/// custom range that has actually been set away from MinValue.
		/// </summary>
		bool ShouldSerializeStartRangeDate() {
			return !UseDefaultRange && startRangeDate != DateTime.MinValue;
		}
		bool ShouldSerializeEndRangeDate() {
			return !UseDefaultRange && endRangeDate != DateTime.MinValue;
		}

		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			base.CopyToNewStyle(newStyle);
			PrintStyleWithDateRange dateRangeStyle = newStyle as PrintStyleWithDateRange;
			dateRangeStyle.StartRangeDate = StartRangeDate;
			dateRangeStyle.EndRangeDate = EndRangeDate;
			// Assigned after the dates for the same reason as in loading: the date setters reset
			// the flag on the copy.
			dateRangeStyle.UseDefaultRange = UseDefaultRange;
			return newStyle;
		}
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			// The flag must be true before SetDefaultRange runs, so that the stored defaults are
			// copied back into the current start and end.
			UseDefaultRange = true;
			SetDefaultRange(defaultRangeStart, defaultRangeEnd);
		}
	}
	#endregion

	#region LayoutPrintStyle (abstract class)
	/// <summary>
	/// Adds the one- or two-page layout choice to the date-range settings, and carries it through
	/// copy, store, load, compare and reset.
	/// </summary>
	public abstract class LayoutPrintStyle : PrintStyleWithDateRange {
		#region Fields
		PageLayout layout;
		#endregion
		public LayoutPrintStyle(bool baseStyle) : base(baseStyle) { 
		}

		[DefaultValue(PageLayout.OnePage)]
		public PageLayout Layout {
			get { return layout; }
			set { layout = value; }
		}

		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			base.CopyToNewStyle(newStyle);
			LayoutPrintStyle layoutPrintStyle = newStyle as LayoutPrintStyle;
			layoutPrintStyle.Layout = Layout;
			return newStyle;
		}

		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.Layout = Layout;
		}

		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			Layout = serializableObject.Layout;
		}
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			Layout = PageLayout.OnePage;
		}
		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;

			// The base comparison has already run, and only Layout is compared at this level.
			LayoutPrintStyle monthly = style as LayoutPrintStyle;
			return Layout == monthly.Layout;
		}
	}
	#endregion

	#region WeeklyPrintStyle
	/// <summary>
	/// Weekly style: the day arrangement and page layout together choose the preview picture, and
	/// the printed time span is held as a TimeOfDayInterval.
	/// </summary>
	public class WeeklyPrintStyle : LayoutPrintStyle {
		#region Static members
		static readonly string topToBottomOnePageBitmapName = "weekonepage";
		static readonly string topToBottomTwoPageBitmapName = "weektwopage";
		static readonly string leftToRightOnePageBitmapName = "weeklefttorightonepage";
		static readonly string leftToRightTwoPageBitmapName = "weeklefttorighttwopage";
		/// <summary>
		/// Shared instance built with the base flag. Its display name and PrintTime serve as the
		/// reference values for DefaultDisplayName and ShouldSerializePrintTime.
		/// </summary>
		static readonly WeeklyPrintStyle defaultPrintStyle = new WeeklyPrintStyle(true);
		#endregion

		#region Fields
		bool printWeekends = true;
		ArrangeDaysKind arrangeDays;
		TimeOfDayInterval printTime;
		#endregion
		public WeeklyPrintStyle(bool baseStyle) : base(baseStyle) {
			// The caption comes from the localizer, so the display name depends on the current
			// localization strings.
			DisplayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_WeeklyPrintStyle);
		}
		public WeeklyPrintStyle() : this(true) {
		}

		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.ArrangeDays = ArrangeDays;
			// The backing field is used here, and it holds the same value the PrintWeekends
			// property returns.
			serializableObject.PrintWeekends = printWeekends;
			serializableObject.PrintTime = PrintTime;
		}
		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			ArrangeDays = serializableObject.ArrangeDays;
			printWeekends = serializableObject.PrintWeekends;
			PrintTime = serializableObject.PrintTime;
		}
		protected override void SetDefaultValue() {
			base.SetDefaultValue();
			// Assigns a clone of TimeOfDayInterval.Day rather than the shared Day object itself.
			PrintTime = (TimeOfDayInterval)TimeOfDayInterval.Day.Clone();
			PrintWeekends = true;
			ArrangeDays = ArrangeDaysKind.TopToBottom;
		}

		public override SchedulerPrintStyleKind Kind {
			get { return SchedulerPrintStyleKind.Weekly; }
		}

		[DefaultValue(ArrangeDaysKind.TopToBottom)]
		public ArrangeDaysKind ArrangeDays {
			get { return arrangeDays; }
			set { arrangeDays = value; }
		}

		[DefaultValue(true)]
		public bool PrintWeekends {
			get { return printWeekends; }
			set { printWeekends = value; }
		}
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public TimeOfDayInterval PrintTime {
			get { return printTime; }
			set { printTime = value; }
		}

		protected override string DefaultDisplayName {
			get {
				return defaultPrintStyle.DisplayName;
			}
		}
		/// <summary>
		/// PrintTime is written out only when it differs from the default style's interval, as
		/// judged by IsEqual.
		/// </summary>
		bool ShouldSerializePrintTime() {
			return !PrintTime.IsEqual(defaultPrintStyle.PrintTime);
		}
		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;

			WeeklyPrintStyle weekly = style as WeeklyPrintStyle;
			return ArrangeDays == weekly.ArrangeDays &&
				PrintWeekends == weekly.PrintWeekends &&
				PrintTime.IsEqual(weekly.PrintTime);
		}

		public override object Clone() {
			return Clone(true);
		}

		/// <summary>
		/// The copy keeps the base flag only when this style is a base style and keepBase is true.
		/// For example, with BaseStyle true and keepBase false, the flag passed is false.
		/// </summary>
		public override SchedulerPrintStyle Clone(bool keepBase) {
			return CopyToNewStyle(new WeeklyPrintStyle(BaseStyle ? keepBase : false));
		}

		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			// The cast runs before the base copy, but the fields are filled only afterwards, so
			// the date flag set by the base copy is not disturbed.
			WeeklyPrintStyle weekly = newStyle as WeeklyPrintStyle;
			base.CopyToNewStyle(newStyle);
			weekly.ArrangeDays = ArrangeDays;
			// Cloning keeps the copy from sharing an interval object with this style.
			weekly.PrintTime = (TimeOfDayInterval)PrintTime.Clone();
			weekly.PrintWeekends = PrintWeekends;
			return newStyle;
		}

		/// <summary>
		/// ArrangeDays chooses the picture family, and Layout chooses between one and two pages.
		/// Any arrangement other than TopToBottom falls through to the left-to-right names.
		/// </summary>
		protected override string GetBitmapName() {
			if (ArrangeDays == ArrangeDaysKind.TopToBottom)
				return (Layout == PageLayout.OnePage) ? topToBottomOnePageBitmapName : topToBottomTwoPageBitmapName;
			else
				return (Layout == PageLayout.OnePage) ? leftToRightOnePageBitmapName : leftToRightTwoPageBitmapName;
		}
	}
	#endregion

	#region MonthlyPrintStyle
	/// <summary>
	/// Monthly style adds three weekend and page flags to the layout and date range. Its preview
	/// picture depends only on the layout.
	/// </summary>
	public class MonthlyPrintStyle : LayoutPrintStyle {
		#region Static members
		static readonly string onePageBitmapName = "monthonepage";
		static readonly string twoPageBitmapName = "monthtwopage";
		/// <summary>
		/// Shared default instance whose localized display name backs DefaultDisplayName.
		/// </summary>
		static readonly MonthlyPrintStyle defaultPrintStyle = new MonthlyPrintStyle(true);
		#endregion

		#region Fields
		bool oneMonthPerPage = true;
		bool printWeekends = true;
		bool compressWeekend = true;
		#endregion

		public MonthlyPrintStyle(bool baseStyle) : base(baseStyle) {
			DisplayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_MonthlyPrintStyle);
		}
		public MonthlyPrintStyle() : this(true) {
		}

		[DefaultValue(true)]
		public bool OneMonthPerPage {
			get { return oneMonthPerPage; }
			set { oneMonthPerPage = value; }
		}
		[DefaultValue(true)]
		public bool PrintWeekends {
			get { return printWeekends; }
			set { printWeekends = value; }
		}
		[DefaultValue(true)]
		public bool CompressWeekend {
			get { return compressWeekend; }
			set { compressWeekend = value; }
		}
		protected override string DefaultDisplayName {
			get {
				return defaultPrintStyle.DisplayName;
			}
		}
		public override SchedulerPrintStyleKind Kind {
			get { return SchedulerPrintStyleKind.Monthly; }
		}

		protected internal override void StoreToSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.StoreToSerializableObject(serializableObject);
			serializableObject.OneMonthPerPage = OneMonthPerPage;
			serializableObject.PrintWeekends = PrintWeekends;
			serializableObject.CompressWeekend = CompressWeekend;
		}
		protected internal override void LoadFromSerializableObject(SchedulerPrintStyleSerializableObject serializableObject) {
			base.LoadFromSerializableObject(serializableObject);
			OneMonthPerPage = serializableObject.OneMonthPerPage;
			PrintWeekends = serializableObject.PrintWeekends;
			CompressWeekend = serializableObject.CompressWeekend;
		}

		protected internal override bool IsEqual(SchedulerPrintStyle style) {
			if (!base.IsEqual(style))
				return false;
			MonthlyPrintStyle monthly = style as MonthlyPrintStyle;
			// The layout and date range have already been compared by the base chain, so only the
			// three monthly flags remain.
			return OneMonthPerPage == monthly.OneMonthPerPage && 
				PrintWeekends == monthly.PrintWeekends &&
				CompressWeekend == monthly.CompressWeekend;
		}

		public override object Clone() {
			return Clone(true);
		}
		public override SchedulerPrintStyle Clone(bool keepBase) {
			// Follows the same base-flag rule as the weekly clone: the copy can be a base style
			// only if this one is.
			return CopyToNewStyle(new MonthlyPrintStyle(BaseStyle ? keepBase : false));
		}

		protected override SchedulerPrintStyle CopyToNewStyle(SchedulerPrintStyle newStyle) {
			MonthlyPrintStyle monthly = newStyle as MonthlyPrintStyle;
			base.CopyToNewStyle(newStyle);
			monthly.OneMonthPerPage = OneMonthPerPage;
			monthly.PrintWeekends = PrintWeekends;
			monthly.CompressWeekend = CompressWeekend;
			return newStyle;
		}
		protected override string GetBitmapName() {
			// Any layout other than OnePage selects the two-page picture.
			return (Layout == PageLayout.OnePage) ? onePageBitmapName : twoPageBitmapName;
		}

		protected override void SetDefaultValue() {
			// The base reset already restores the default range and the one-page layout. The lines
			// below set the monthly flags back to their declared defaults.
			base.SetDefaultValue();
			Layout = PageLayout.OnePage;
			OneMonthPerPage = true;
			PrintWeekends = true;
			CompressWeekend = true;
		}
	}
	#endregion
}
