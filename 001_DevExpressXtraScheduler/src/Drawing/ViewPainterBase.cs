/*
 * The base of the painters of whole views. A view painter belongs to one view and takes the look
 * and feel of the control's active paint style. When it is created it builds, through virtual
 * factories that the style painters override, the painters of appointments, horizontal headers,
 * group separators, composite headers and more buttons. Draw paints what every view has: the
 * appointments, the more buttons and the view borders; the day and week painters paint their own
 * parts first and then call it.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Drawing {
	#region ViewPainterBase
	public class ViewPainterBase : ObjectPainter {
		#region Fields
		readonly SchedulerViewBase view;
		readonly UserLookAndFeel lookAndFeel;
		readonly AppointmentPainterBase appointmentPainter;
		readonly SchedulerHeaderPainter horizontalHeaderPainter;
		readonly SchedulerHeaderPainter groupSeparatorPainter;
		readonly CompositeHeaderPainter compositeHeaderPainter;
		readonly CompositeHeaderPainter groupSeparatorCompositePainter;
		readonly MoreButtonPainter moreButtonPainter;
		Rectangle paintClipRect = Rectangle.Empty;
		#endregion
		public ViewPainterBase(SchedulerViewBase view) {
			this.view = view;
			this.lookAndFeel = view.Control.ActivePaintStyle.LookAndFeel;
			this.appointmentPainter = CreateAppointmentPainter();
			this.horizontalHeaderPainter = CreateHorizontalHeaderPainter();
			this.groupSeparatorPainter = CreateGroupSeparatorPainter();
			this.compositeHeaderPainter = CreateCompositeHeaderPainter(this.horizontalHeaderPainter);
			this.groupSeparatorCompositePainter = CreateCompositeHeaderPainter(this.groupSeparatorPainter);
			this.moreButtonPainter = CreateMoreButtonPainter();
		}
		#region Properties
		public SchedulerViewBase View { get { return view; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public AppointmentPainterBase AppointmentPainter { get { return appointmentPainter; } }
		public SchedulerHeaderPainter HorizontalHeaderPainter { get { return horizontalHeaderPainter; } }
		public SchedulerHeaderPainter GroupSeparatorPainter { get { return groupSeparatorPainter; } }
		public CompositeHeaderPainter CompositeHeaderPainter { get { return compositeHeaderPainter; } }
		public CompositeHeaderPainter GroupSeparatorCompositePainter { get { return groupSeparatorCompositePainter; } }
		public MoreButtonPainter MoreButtonPainter { get { return moreButtonPainter; } }
		/// <summary>
		/// The part of the view that the current paint pass redraws; parts outside it are skipped.
		/// </summary>
		public Rectangle PaintClipRect { get { return paintClipRect; } set { paintClipRect = value; } }
		public virtual int RightBorderWidth { get { return 0; } }
		#endregion
		#region Create painters
		protected virtual AppointmentPainterBase CreateAppointmentPainter() {
			return new AppointmentPainterBase(View.Control);
		}
		protected virtual SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderFlatPainter(LookAndFeel);
		}
		protected virtual SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorFlatPainter(LookAndFeel);
		}
		protected virtual CompositeHeaderPainter CreateCompositeHeaderPainter(SchedulerHeaderPainter painter) {
			return new CompositeHeaderPainter(painter);
		}
		protected virtual MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreButtonPainter();
		}
		#endregion
		/// <summary>
		/// The defaults that the view's appearances fall back on, by appearance name.
		/// </summary>
		protected internal virtual AppearanceDefaultInfo[] GetDefaultAppearances() {
			AppearanceDefaultInfo[] appearances = new AppearanceDefaultInfo[6];
			appearances[0] = HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[1] = HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			appearances[2] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[3] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			appearances[4] = HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Center);
			appearances[5] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return appearances;
		}
		#region Drawing
		public override void DrawObject(ObjectInfoArgs e) {
			Draw(e);
		}
		/// <summary>
		/// Paints with the cache of any info args, such as those the printer hands over.
		/// </summary>
		protected void Draw(ObjectInfoArgs info) {
			GraphicsInfoArgs ginfo = info as GraphicsInfoArgs;
			if (ginfo == null)
				ginfo = new GraphicsInfoArgs(info.Cache, info.Bounds);
			Draw(ginfo);
		}
		public virtual void Draw(GraphicsInfoArgs ginfo) {
			DrawAppointments(ginfo);
			DrawMoreButtons(ginfo);
			DrawViewBorders(ginfo);
		}
		protected virtual void DrawAppointments(GraphicsInfoArgs ginfo) {
			DrawAppointments(ginfo, View.ViewInfo.AptViewInfoCollection, AppointmentPainter);
		}
		protected void DrawAppointments(GraphicsInfoArgs ginfo, AppointmentViewInfoCollection viewInfos, AppointmentPainterBase painter) {
			int count = viewInfos.Count;
			for (int i = 0; i < count; i++) {
				AppointmentViewInfo viewInfo = viewInfos[i];
				if (!RectUtils.HasNonEmptyIntersection(viewInfo.FullBounds, PaintClipRect))
					continue;
				viewInfo.Cache = ginfo.Cache;
				painter.DrawAppointment(viewInfo);
			}
		}
		protected virtual void DrawMoreButtons(GraphicsInfoArgs ginfo) {
			MoreButtonCollection buttons = View.ViewInfo.MoreButtons;
			int count = buttons.Count;
			for (int i = 0; i < count; i++) {
				MoreButton button = buttons[i];
				button.Cache = ginfo.Cache;
				MoreButtonPainter.DrawObject(button);
			}
		}
		protected virtual void DrawViewBorders(GraphicsInfoArgs ginfo) {
			SchedulerViewInfoBase viewInfo = View.ViewInfo;
			Brush brush = viewInfo.PaintAppearance.HeaderCaption.GetBorderBrush(ginfo.Cache);
			ginfo.Cache.FillRectangle(brush, viewInfo.LeftBorderBounds);
			ginfo.Cache.FillRectangle(brush, viewInfo.RightBorderBounds);
		}
		public void DrawHeaders(GraphicsInfoArgs ginfo, CompositeHeaderCollection headers, CompositeHeaderPainter painter) {
			int count = headers.Count;
			for (int i = 0; i < count; i++) {
				CompositeHeader header = headers[i];
				if (!RectUtils.HasNonEmptyIntersection(header.Bounds, PaintClipRect))
					continue;
				header.Cache = ginfo.Cache;
				painter.DrawHeader(header);
			}
		}
		#endregion
	}
	#endregion
}
