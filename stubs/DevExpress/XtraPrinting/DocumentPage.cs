// Stand-in for the page layout of DevExpress.XtraPrinting: cuts the document's bricks into pages.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting {
	#region PageItem
	/// <summary>
	/// A brick as it stands on one page: Bounds and Clip are in page pixels. HoldsText is false
	/// where the brick only runs over from an earlier page, so exports write its text once.
	/// </summary>
	class PageItem {
		public readonly Brick Brick;
		public readonly RectangleF Bounds;
		public readonly RectangleF Clip;
		public readonly bool HoldsText;
		public PageItem(Brick brick, RectangleF bounds, RectangleF clip, bool holdsText) {
			Brick = brick;
			Bounds = bounds;
			Clip = clip;
			HoldsText = holdsText;
		}
	}
	#endregion
	#region DocumentPage
	class DocumentPage {
		readonly List<PageItem> items = new List<PageItem>();
		readonly int number;
		readonly SizeF size;
		DocumentPage(int number, SizeF size) {
			this.number = number;
			this.size = size;
		}
		/// <summary>
		/// One-based.
		/// </summary>
		public int Number { get { return number; } }
		public SizeF Size { get { return size; } }
		public List<PageItem> Items { get { return items; } }

		/// <summary>
		/// The Detail bricks are cut into strips one client height tall, moving each cut up to the
		/// top of a brick that would straddle it and to any page break above it; a strip wider than
		/// the client width takes several pages side by side. Every page then gets the marginal
		/// bricks, placed in its top or bottom margin.
		/// </summary>
		public static List<DocumentPage> Build(IList<Brick> bricks, IList<float> pageBreaks, SizeF pageSize, RectangleF client) {
			List<Brick> detail = new List<Brick>();
			float bottom = 0, right = 0;
			foreach(Brick brick in bricks)
				if(brick.Modifier == BrickModifier.Detail) {
					detail.Add(brick);
					bottom = Math.Max(bottom, brick.Rect.Bottom);
					right = Math.Max(right, brick.Rect.Right);
				}
			int columns = Math.Max(1, (int)Math.Ceiling(right / client.Width));
			List<DocumentPage> pages = new List<DocumentPage>();
			float start = 0;
			do {
				float end = FindPageEnd(detail, pageBreaks, start, start + client.Height);
				for(int column = 0; column < columns; column++) {
					RectangleF strip = new RectangleF(column * client.Width, start, client.Width, end - start);
					DocumentPage page = new DocumentPage(pages.Count + 1, pageSize);
					foreach(Brick brick in detail)
						page.AddDetail(brick, strip, client, column == 0);
					if(page.items.Count > 0 || pages.Count == 0)
						pages.Add(page);
				}
				start = end;
			} while(start < bottom);
			foreach(DocumentPage page in pages)
				page.AddMarginal(bricks, pages.Count, client);
			return pages;
		}
		static float FindPageEnd(List<Brick> detail, IList<float> pageBreaks, float start, float end) {
			foreach(float pageBreak in pageBreaks)
				if(pageBreak > start && pageBreak < end)
					end = pageBreak;
			bool moved = true;
			while(moved) {
				moved = false;
				foreach(Brick brick in detail)
					if(brick.Rect.Top > start && brick.Rect.Top < end && brick.Rect.Bottom > end) {
						end = brick.Rect.Top;
						moved = true;
					}
			}
			return end;
		}
		void AddDetail(Brick brick, RectangleF strip, RectangleF client, bool firstColumn) {
			RectangleF rect = brick.Rect;
			bool startsHere = rect.Top >= strip.Top && rect.Top < strip.Bottom
				&& (rect.Left >= strip.Left || firstColumn) && rect.Left < strip.Right;
			bool crosses = rect.Left < strip.Right && rect.Right > strip.Left && rect.Top < strip.Bottom && rect.Bottom > strip.Top;
			if(!startsHere && !crosses)
				return;
			rect.Offset(client.Left - strip.Left, client.Top - strip.Top);
			items.Add(new PageItem(brick, rect, new RectangleF(client.Left, client.Top, client.Width, strip.Height), startsHere));
		}
		void AddMarginal(IList<Brick> bricks, int pageCount, RectangleF client) {
			RectangleF header = new RectangleF(client.Left, 0, client.Width, client.Top);
			RectangleF footer = new RectangleF(client.Left, client.Bottom, client.Width, size.Height - client.Bottom);
			RectangleF whole = new RectangleF(PointF.Empty, size);
			foreach(Brick brick in bricks) {
				if(brick.Modifier == BrickModifier.MarginalHeader)
					items.Add(new PageItem(brick, Place(brick, header, pageCount), whole, true));
				else if(brick.Modifier == BrickModifier.MarginalFooter)
					items.Add(new PageItem(brick, Place(brick, footer, pageCount), whole, true));
			}
		}
		/// <summary>
		/// A page brick aligned Center or Far stands in the middle or at the end of its margin area,
		/// whatever its Rect says; Near keeps the Rect's offset.
		/// </summary>
		RectangleF Place(Brick brick, RectangleF area, int pageCount) {
			RectangleF rect = brick.Rect;
			PageInfoBrick infoBrick = brick as PageInfoBrick;
			if(infoBrick != null && infoBrick.AutoWidth)
				rect.Width = infoBrick.MeasureContent(number, pageCount).Width;
			rect.Offset(area.Location);
			PageVisualBrick pageBrick = brick as PageVisualBrick;
			if(pageBrick != null) {
				rect.X = Align(pageBrick.Alignment, rect.X, area.Left, area.Width - rect.Width);
				rect.Y = Align(pageBrick.LineAlignment, rect.Y, area.Top, area.Height - rect.Height);
			}
			return rect;
		}
		static float Align(BrickAlignment alignment, float near, float areaStart, float room) {
			switch(alignment) {
				case BrickAlignment.Center:
					return areaStart + room / 2;
				case BrickAlignment.Far:
					return areaStart + room;
				default:
					return near;
			}
		}
	}
	#endregion
}
