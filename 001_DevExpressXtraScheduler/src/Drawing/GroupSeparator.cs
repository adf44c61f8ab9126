/*
 * Non-interactive header pieces. These are group separators, which come in vertical and horizontal
 * forms, and the top-left corner of the week view. Each one sets its own hit-test kind and
 * custom-draw event. Each also fixes its borders, so border assignments from layout code have no
 * effect.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region GroupSeparator
	/// <summary>
	/// All four borders are always on; the border setters discard their values.
	/// </summary>
	public class GroupSeparator : SchedulerHeader {
		public static readonly Size DefaultSize;
		public GroupSeparator(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance)
			: base(view, painter, appearance) {
		}
		#region RaiseCustomDrawEvent
		/// <summary>
		/// Raises the control's group-separator custom-draw event; a true result means a handler
		/// handled it.
		/// </summary>
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			Control.RaiseCustomDrawGroupSeparator(args);
			return args.Handled;
		}
		#endregion
		/// <summary>
		/// Reports a GroupSeparator hit for points inside the bounds and leaves info unchanged
		/// otherwise.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.GroupSeparator;
				info.ViewInfo = this;
			}
		}
		public override bool LeftBorder { 
			get {
				return true;
			} 
			set {
				;
			}
		}
		public override bool RightBorder { 
			get {
				return true;
			} 
			set { 
				;
			} 
		}
		public override bool TopBorder { 
			get {
				return true; 
			} 
			set { 
				;
			} 
		}
		public override bool BottomBorder {
			get { 
				return true; 
			} 
			set { 
				; 
			} 
		}
	}
	#endregion
	#region GroupSeparatorVertical
	/// <summary>
	/// Differs from the base separator only in the skin element it paints with.
	/// </summary>
	public class GroupSeparatorVertical : GroupSeparator {
		public GroupSeparatorVertical(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance)
			: base(view, painter, appearance) {
		}
		public override string SkinElementName { 
			get { 
				return DevExpress.Skins.SchedulerSkins.SkinGroupSeparatorVertical; 
			} 
		}
	}
	#endregion
	#region GroupSeparatorHorizontal
	/// <summary>
	/// Same as the vertical form except for the skin element.
	/// </summary>
	public class GroupSeparatorHorizontal : GroupSeparator {
		public GroupSeparatorHorizontal(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance)
			: base(view, painter, appearance) {
		}
		public override string SkinElementName { 
			get { 
				return DevExpress.Skins.SchedulerSkins.SkinGroupSeparatorHorizontal; 
			} 
		}
	}
	#endregion
	#region TopLeftCorner
	/// <summary>
	/// Corner cell with its left and top borders always on. It uses its own skin element and raises
	/// the week-view top-left-corner custom-draw event.
	/// </summary>
	public class TopLeftCorner : SchedulerHeader {
		public TopLeftCorner(SchedulerViewBase view, SchedulerHeaderPainter painter, BaseHeaderAppearance appearance)
			: base(view, painter, appearance) {
		}
		public override bool LeftBorder {
			get {
				return true;
			}
			set {
				;
			}
		}
		public override bool TopBorder {
			get {
				return true;
			}
			set {
				;
			}
		}
		public override string SkinElementName { 
			get { 
				return DevExpress.Skins.SchedulerSkins.SkinUpperLeftCorner; 
			} 
		}
		/// <summary>
		/// Returns true; the property is declared elsewhere, so what it forces is not set here.
		/// </summary>
		protected internal override bool ForceUseHorzOffset { 
			get {
				return true;
			} 
		}
		#region RaiseCustomDrawEvent
		protected internal override bool RaiseCustomDrawEvent() {
			CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(this, Bounds);
			View.Control.RaiseCustomDrawWeekViewTopLeftCorner (args);
			return args.Handled;
		}
		#endregion
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if (Bounds.Contains(pt)) {
				info.HitTest = SchedulerHitTest.TopLeftCorner;
				info.ViewInfo = this;
			}
		}
	}
	#endregion
}
