// Stand-in for the outside DevExpress.XtraEditors containers: PanelControl and GroupControl (Windows Forms panels, the group one with a drawn caption), XtraForm, XtraUserControl and XtraMessageBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	internal static class AppearanceApplier {
		// Copies the colours and font that an appearance sets onto a control.
		public static void Apply(AppearanceObject appearance, Control control) {
			if(appearance.Options.UseBackColor) control.BackColor = appearance.BackColor;
			if(appearance.Options.UseForeColor) control.ForeColor = appearance.ForeColor;
			if(appearance.Options.UseFont) control.Font = appearance.Font;
		}
	}
	#region PanelControl
	public class PanelControl : Panel, ISupportInitialize {
		AppearanceObject appearance = new AppearanceObject();
		BorderStyles borderStyle = BorderStyles.Default;
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		public PanelControl() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			appearance.Changed += delegate(object sender, EventArgs e) { AppearanceApplier.Apply(appearance, this); Invalidate(); };
		}
		public AppearanceObject Appearance { get { return appearance; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
		public void BeginInit() {
		}
		public void EndInit() {
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// Any style but NoBorder gets one solid ControlDark line here, and LookAndFeel is
			// never read; DevExpress paints each border style through the look and feel or skin.
			if(borderStyle != BorderStyles.NoBorder)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}
	#endregion
	#region GroupControl
	public class GroupControl : PanelControl {
		const int CaptionHeight = 19;
		Locations captionLocation = Locations.Default;
		public GroupControl() {
		}
		/// <summary>
		/// The caption is always drawn along the top in this stub, whatever CaptionLocation holds;
		/// DevExpress places it on the side that CaptionLocation names.
		/// </summary>
		public Locations CaptionLocation { get { return captionLocation; } set { captionLocation = value; Invalidate(); } }
		public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
		Rectangle CaptionBounds { get { return new Rectangle(0, 0, Width, CaptionHeight); } }
		// Draws the caption bar at the top and frames the group.
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Rectangle caption = CaptionBounds;
			using(Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(caption, ControlPaint.LightLight(SystemColors.Control), SystemColors.Control, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, caption);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, caption.Bottom - 1, Width, caption.Bottom - 1);
			using(Font font = new Font(Font, FontStyle.Bold)) {
				Rectangle text = caption;
				text.Inflate(-4, 0);
				TextRenderer.DrawText(e.Graphics, Text, font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}
		}
	}
	#endregion
	#region XtraForm
	public class XtraForm : Form {
		AppearanceObject appearance = new AppearanceObject();
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		public XtraForm() {
			appearance.Changed += delegate(object sender, EventArgs e) { AppearanceApplier.Apply(appearance, this); };
		}
		public AppearanceObject Appearance { get { return appearance; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
	}
	#endregion
	#region XtraUserControl
	public class XtraUserControl : UserControl {
		AppearanceObject appearance = new AppearanceObject();
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		public XtraUserControl() {
			appearance.Changed += delegate(object sender, EventArgs e) { AppearanceApplier.Apply(appearance, this); };
		}
		public AppearanceObject Appearance { get { return appearance; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
	}
	#endregion
	#region XtraMessageBox
	public static class XtraMessageBox {
		/// <summary>
		/// Forwards to the Windows Forms MessageBox here; DevExpress shows its own dialog drawn in
		/// the application's look and feel.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
	#endregion
}
