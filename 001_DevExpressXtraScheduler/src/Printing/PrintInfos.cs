/*
 * The printable elements that the print builders hand to the printer. A print view tells the
 * builders when its layout may be calculated; each element creates the painter that draws it. A
 * view element draws the view info of a print view with the view's own painter; a collection
 * draws its elements in turn, with its own cache; a header element draws the caption band above
 * a page of a multi-page style.
 */
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler.Printing {
	#region IPrintView
	/// <summary>
	/// While ShouldRecalcFlag is false, setting up the view does not lay it out.
	/// </summary>
	public interface IPrintView {
		bool ShouldRecalcFlag { get; set; }
	}
	#endregion
	#region IPrintCollectionElement
	public interface IPrintCollectionElement {
		ObjectPainter CreatePainter(SchedulerPrinter printer);
	}
	#endregion

	#region ViewInfoArgs
	public class ViewInfoArgs : ObjectInfoArgsEx {
		readonly SchedulerViewInfoBase viewInfo;
		public ViewInfoArgs(SchedulerViewInfoBase viewInfo) {
			this.viewInfo = viewInfo;
			Bounds = viewInfo.Bounds;
		}
		public SchedulerViewInfoBase ViewInfo { get { return viewInfo; } }
		/// <summary>
		/// The view info of a print view is itself a print element and gives its view's painter.
		/// </summary>
		public override ObjectPainter CreatePainter(SchedulerPrinter printer) {
			return ((IPrintCollectionElement)viewInfo).CreatePainter(printer);
		}
	}
	#endregion

	#region PrintInfoCollectionArgs
	public class PrintInfoCollectionArgs : ObjectInfoArgsEx {
		readonly PrintInfoCollection items = new PrintInfoCollection();
		public PrintInfoCollection Items { get { return items; } }
		public void Add(ObjectInfoArgsEx info) {
			items.Add(info);
		}
		public override ObjectPainter CreatePainter(SchedulerPrinter printer) {
			return new PrintInfoCollectionPainter(printer);
		}
	}
	#endregion
	#region PrintInfoCollectionPainter
	/// <summary>
	/// Draws each element of a collection with the painter the element creates, in the order they
	/// were added, giving each the collection's cache.
	/// </summary>
	public class PrintInfoCollectionPainter : ObjectPainter {
		readonly SchedulerPrinter printer;
		public PrintInfoCollectionPainter(SchedulerPrinter printer) {
			this.printer = printer;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			PrintInfoCollection items = ((PrintInfoCollectionArgs)e).Items;
			for (int i = 0; i < items.Count; i++) {
				ObjectInfoArgsEx item = items[i];
				item.Cache = e.Cache;
				item.CreatePainter(printer).DrawObject(item);
			}
		}
	}
	#endregion

	#region HeaderPrintInfo
	/// <summary>
	/// The caption band at the top of a page: the printed date or date range in the caption font,
	/// and under it, for a single day, the name of the day in the second font.
	/// </summary>
	public class HeaderPrintInfo : ObjectInfoArgsEx {
		const int Padding = 4;
		const int Spacing = 10;
		string caption = string.Empty;
		string subCaption = string.Empty;
		AppearanceObject captionAppearance = new AppearanceObject();
		AppearanceObject subCaptionAppearance = new AppearanceObject();
		public string Caption { get { return caption; } }
		public string SubCaption { get { return subCaption; } }
		public AppearanceObject CaptionAppearance { get { return captionAppearance; } }
		public AppearanceObject SubCaptionAppearance { get { return subCaptionAppearance; } }
		/// <summary>
		/// Takes the band from the top of elementBounds and leaves the rest there, with a gap,
		/// for the page's content.
		/// </summary>
		public void Calculate(ref Rectangle elementBounds, SchedulerControl control, SchedulerPrinter printer, DateTime startDate, TimeSpan duration, Font captionFont, Font subCaptionFont) {
			this.caption = FormatCaption(startDate, duration);
			this.subCaption = duration == TimeSpan.FromDays(1) ? startDate.ToString("dddd") : string.Empty;
			InitAppearance(captionAppearance, printer, captionFont);
			InitAppearance(subCaptionAppearance, printer, subCaptionFont);
			Graphics graphics = printer.GInfo.Graphics;
			int height = Padding * 2 + Row.CalcTextHeight(graphics, caption, captionAppearance, elementBounds.Width);
			if (subCaption.Length > 0)
				height += Row.CalcTextHeight(graphics, subCaption, subCaptionAppearance, elementBounds.Width);
			Bounds = new Rectangle(elementBounds.X, elementBounds.Y, elementBounds.Width, height);
			elementBounds.Y += height + Spacing;
			elementBounds.Height -= height + Spacing;
		}
		static void InitAppearance(AppearanceObject appearance, SchedulerPrinter printer, Font font) {
			appearance.BackColor = Color.LightGray;
			appearance.ForeColor = Color.Black;
			appearance.BorderColor = Color.Black;
			appearance.Font = font;
			printer.ColorConverter.ConvertHeaderCaptionAppearance(appearance);
		}
		/// <summary>
		/// A day prints as its date, a month starting on its first day as the month and year,
		/// any other period as its first and last day.
		/// </summary>
		static string FormatCaption(DateTime start, TimeSpan duration) {
			if (duration <= TimeSpan.FromDays(1))
				return start.ToString("d MMMM yyyy");
			if (start.Day == 1 && duration >= TimeSpan.FromDays(28))
				return start.ToString("MMMM yyyy");
			return start.ToLongDateString() + " - " + (start + duration - TimeSpan.FromDays(1)).ToLongDateString();
		}
		public override ObjectPainter CreatePainter(SchedulerPrinter printer) {
			return new HeaderPrintPainter();
		}
	}
	#endregion
	#region HeaderPrintPainter
	public class HeaderPrintPainter : ObjectPainter {
		public override void DrawObject(ObjectInfoArgs e) {
			HeaderPrintInfo info = (HeaderPrintInfo)e;
			info.CaptionAppearance.FillRectangle(info.Cache, info.Bounds);
			info.Cache.DrawRectangle(info.CaptionAppearance.GetBorderPen(info.Cache), info.Bounds);
			Rectangle text = Rectangle.Inflate(info.Bounds, -4, -4);
			int captionHeight = Row.CalcTextHeight(info.Cache.Graphics, info.Caption, info.CaptionAppearance, text.Width);
			info.CaptionAppearance.DrawString(info.Cache, info.Caption, new Rectangle(text.X, text.Y, text.Width, captionHeight));
			if (info.SubCaption.Length > 0)
				info.SubCaptionAppearance.DrawString(info.Cache, info.SubCaption, new Rectangle(text.X, text.Y + captionHeight, text.Width, text.Bottom - text.Y - captionHeight));
		}
	}
	#endregion
}
