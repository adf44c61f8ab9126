// Stand-in for the outside DevExpress.Utils tool-tip classes: ToolTipController (raises BeforeShow, shows a drawn Windows Forms tool tip) and its event arguments.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils {
	#region ToolTipControlInfo
	public class ToolTipControlInfo {
		object obj;
		string text;
		string title = String.Empty;
		public ToolTipControlInfo(object obj, string text) {
			this.obj = obj;
			this.text = text;
		}
		public object Object { get { return obj; } set { obj = value; } }
		public string Text { get { return text; } set { text = value; } }
		public string Title { get { return title; } set { title = value; } }
	}
	#endregion
	#region ToolTipControllerShowEventArgs
	public class ToolTipControllerShowEventArgs : EventArgs {
		string toolTip, title = String.Empty;
		ImageList imageList;
		int imageIndex = -1;
		ToolTipIconType iconType = ToolTipIconType.None;
		public ToolTipControllerShowEventArgs(string toolTip, string title) {
			this.toolTip = toolTip;
			this.title = title;
		}
		public string ToolTip { get { return toolTip; } set { toolTip = value; } }
		public string Title { get { return title; } set { title = value; } }
		public ImageList ImageList { get { return imageList; } set { imageList = value; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
		public ToolTipIconType IconType { get { return iconType; } set { iconType = value; } }
	}
	public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);
	#endregion
	#region ToolTipController
	public class ToolTipController : Component {
		const int Indent = 4;
		ImageList imageList;
		bool rounded, showBeak;
		object activeObject;
		ToolTip toolTip;
		ToolTipControllerShowEventArgs shown;
		public ToolTipController() {
		}
		public ToolTipController(IContainer container) : this() {
			if(container != null) container.Add(this);
		}
		public event ToolTipControllerBeforeShowEventHandler BeforeShow;
		public ImageList ImageList { get { return imageList; } set { imageList = value; } }
		/// <summary>
		/// Rounded and ShowBeak are only stored in this stub and change nothing that is drawn,
		/// unlike DevExpress, where they round the hint's corners and add a beak pointing at its
		/// target.
		/// </summary>
		public bool Rounded { get { return rounded; } set { rounded = value; } }
		public bool ShowBeak { get { return showBeak; } set { showBeak = value; } }
		public object ActiveObject { get { return activeObject; } }
		protected virtual void OnBeforeShow(ToolTipControllerShowEventArgs e) {
			if(BeforeShow != null) BeforeShow(this, e);
		}
		// Shows the hint of an object over a control, at the mouse position.
		public virtual void ShowHint(ToolTipControlInfo info, Control control) {
			if(info == null || control == null) {
				HideHint();
				return;
			}
			if(toolTip != null && shown != null && Object.Equals(activeObject, info.Object))
				return;
			HideHint();
			this.activeObject = info.Object;
			ToolTipControllerShowEventArgs e = new ToolTipControllerShowEventArgs(info.Text, info.Title);
			e.ImageList = ImageList;
			OnBeforeShow(e);
			if(String.IsNullOrEmpty(e.ToolTip) && String.IsNullOrEmpty(e.Title))
				return;
			this.shown = e;
			this.toolTip = new ToolTip();
			this.toolTip.OwnerDraw = true;
			this.toolTip.IsBalloon = false;
			this.toolTip.Popup += new PopupEventHandler(OnPopup);
			this.toolTip.Draw += new DrawToolTipEventHandler(OnDraw);
			Point pt = control.PointToClient(Cursor.Position);
			this.toolTip.Show(e.ToolTip ?? String.Empty, control, pt.X + 12, pt.Y + 18);
		}
		public virtual void HideHint() {
			if(toolTip != null) {
				toolTip.Dispose();
				toolTip = null;
			}
			shown = null;
			activeObject = null;
		}
		Image GetImage() {
			if(shown.ImageList != null && shown.ImageIndex >= 0 && shown.ImageIndex < shown.ImageList.Images.Count)
				return shown.ImageList.Images[shown.ImageIndex];
			if(shown.IconType == ToolTipIconType.Hand || shown.IconType == ToolTipIconType.Error)
				return SystemIcons.Hand.ToBitmap();
			if(shown.IconType == ToolTipIconType.Information || shown.IconType == ToolTipIconType.Asterisk)
				return SystemIcons.Information.ToBitmap();
			if(shown.IconType == ToolTipIconType.Warning || shown.IconType == ToolTipIconType.Exclamation)
				return SystemIcons.Warning.ToBitmap();
			if(shown.IconType == ToolTipIconType.Question)
				return SystemIcons.Question.ToBitmap();
			return null;
		}
		static readonly Font TitleFont = new Font(Control.DefaultFont, FontStyle.Bold);
		void OnPopup(object sender, PopupEventArgs e) {
			if(shown == null)
				return;
			Image image = GetImage();
			Size title = TextRenderer.MeasureText(shown.Title ?? String.Empty, TitleFont);
			Size text = TextRenderer.MeasureText(shown.ToolTip ?? String.Empty, Control.DefaultFont);
			int width = Math.Max(title.Width, text.Width) + Indent * 2 + (image != null ? image.Width + Indent : 0);
			int height = (String.IsNullOrEmpty(shown.Title) ? 0 : title.Height + Indent) + text.Height + Indent * 2;
			if(image != null) height = Math.Max(height, image.Height + Indent * 2);
			e.ToolTipSize = new Size(width, height);
		}
		void OnDraw(object sender, DrawToolTipEventArgs e) {
			if(shown == null)
				return;
			e.Graphics.FillRectangle(SystemBrushes.Info, e.Bounds);
			e.Graphics.DrawRectangle(SystemPens.InfoText, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
			int x = e.Bounds.X + Indent, y = e.Bounds.Y + Indent;
			Image image = GetImage();
			if(image != null) {
				e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
				x += image.Width + Indent;
			}
			if(!String.IsNullOrEmpty(shown.Title)) {
				TextRenderer.DrawText(e.Graphics, shown.Title, TitleFont, new Point(x, y), SystemColors.InfoText);
				y += TextRenderer.MeasureText(shown.Title, TitleFont).Height + Indent;
			}
			TextRenderer.DrawText(e.Graphics, shown.ToolTip ?? String.Empty, Control.DefaultFont, new Point(x, y), SystemColors.InfoText);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) HideHint();
			base.Dispose(disposing);
		}
	}
	#endregion
}
