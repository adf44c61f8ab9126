// Stand-in for the outside DevExpress.XtraEditors.Calendar namespace: the day cells, month blocks, hit information and date selection of the month calendar (DateControl).
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Calendar {
	public enum CalendarHitInfoType { None, Header, LeftArrow, RightArrow, DayNumberArea, WeekNumber, TodayButton }
	#region DayNumberCellInfo
	public class DayNumberCellInfo : ObjectInfoArgs {
		DateTime date;
		string text;
		Rectangle textBounds;
		AppearanceObject appearance;
		bool isActive = true, selected, today;
		public DayNumberCellInfo(DateTime date) {
			this.date = date;
			this.text = date.Day.ToString();
		}
		public DateTime Date { get { return date; } }
		public string Text { get { return text; } set { text = value; } }
		public Rectangle TextBounds { get { return textBounds; } set { textBounds = value; } }
		// The appearance the painter draws the cell with.
		public AppearanceObject Appearance { get { return appearance; } set { appearance = value; } }
		// Whether the day belongs to the month its block shows.
		public bool IsActive { get { return isActive; } set { isActive = value; } }
		public bool Selected { get { return selected; } set { selected = value; } }
		public bool Today { get { return today; } set { today = value; } }
	}
	#endregion
	#region CalendarObjectViewInfo
	// One month block: caption, day names, week numbers and day cells.
	public class CalendarObjectViewInfo {
		DateTime month;
		Rectangle bounds, headerBounds, leftArrowBounds, rightArrowBounds, dayNamesBounds;
		ArrayList dayCells = new ArrayList();
		ArrayList weekNumbers = new ArrayList();
		public CalendarObjectViewInfo(DateTime month) {
			this.month = month;
		}
		public DateTime Month { get { return month; } }
		public Rectangle Bounds { get { return bounds; } set { bounds = value; } }
		public Rectangle HeaderBounds { get { return headerBounds; } set { headerBounds = value; } }
		public Rectangle LeftArrowBounds { get { return leftArrowBounds; } set { leftArrowBounds = value; } }
		public Rectangle RightArrowBounds { get { return rightArrowBounds; } set { rightArrowBounds = value; } }
		public Rectangle DayNamesBounds { get { return dayNamesBounds; } set { dayNamesBounds = value; } }
		public ArrayList DayCells { get { return dayCells; } }
		// The week number cells, each a WeekNumberInfo.
		public ArrayList WeekNumbers { get { return weekNumbers; } }
	}
	public class WeekNumberInfo {
		Rectangle bounds;
		DateTime firstDate;
		string text;
		public WeekNumberInfo(Rectangle bounds, DateTime firstDate, string text) {
			this.bounds = bounds;
			this.firstDate = firstDate;
			this.text = text;
		}
		public Rectangle Bounds { get { return bounds; } }
		public DateTime FirstDate { get { return firstDate; } }
		public string Text { get { return text; } }
	}
	public class CalendarCollection : CollectionBase {
		public CalendarObjectViewInfo this[int index] { get { return (CalendarObjectViewInfo)List[index]; } }
		public int Add(CalendarObjectViewInfo calendar) {
			return List.Add(calendar);
		}
	}
	#endregion
	#region CalendarHitInfo
	public class CalendarHitInfo {
		Point hitPoint;
		CalendarHitInfoType infoType = CalendarHitInfoType.None;
		object hitObject;
		public CalendarHitInfo(Point hitPoint) {
			this.hitPoint = hitPoint;
		}
		public Point HitPoint { get { return hitPoint; } }
		public CalendarHitInfoType InfoType { get { return infoType; } }
		// The day cell for DayNumberArea, the WeekNumberInfo for WeekNumber, the month block for the caption and arrows.
		public object HitObject { get { return hitObject; } }
		internal void Set(CalendarHitInfoType infoType, object hitObject) {
			this.infoType = infoType;
			this.hitObject = hitObject;
		}
	}
	#endregion
	#region DatesCollection
	// The selected dates, kept in order, each once.
	public class DatesCollection : CollectionBase {
		int lockUpdate;
		bool changed;
		public event EventHandler Changed;
		public DateTime this[int index] { get { return (DateTime)InnerList[index]; } }
		public void Add(DateTime date) {
			date = date.Date;
			if(InnerList.Contains(date))
				return;
			int index = 0;
			while(index < InnerList.Count && (DateTime)InnerList[index] < date)
				index++;
			InnerList.Insert(index, date);
			RaiseChanged();
		}
		public void Remove(DateTime date) {
			if(!InnerList.Contains(date.Date))
				return;
			InnerList.Remove(date.Date);
			RaiseChanged();
		}
		public bool Contains(DateTime date) {
			return InnerList.Contains(date.Date);
		}
		public new void Clear() {
			if(InnerList.Count == 0)
				return;
			InnerList.Clear();
			RaiseChanged();
		}
		// Replaces the selection with the days from one date to another, in either order.
		public void SetRange(DateTime first, DateTime last) {
			BeginUpdate();
			try {
				Clear();
				DateTime start = first < last ? first.Date : last.Date, end = first < last ? last.Date : first.Date;
				for(DateTime date = start; date <= end; date = date.AddDays(1))
					Add(date);
			}
			finally {
				EndUpdate();
			}
		}
		public void BeginUpdate() {
			lockUpdate++;
		}
		public void EndUpdate() {
			if(--lockUpdate == 0 && changed)
				RaiseChanged();
		}
		void RaiseChanged() {
			if(lockUpdate != 0) {
				changed = true;
				return;
			}
			changed = false;
			if(Changed != null) Changed(this, EventArgs.Empty);
		}
	}
	#endregion
}
