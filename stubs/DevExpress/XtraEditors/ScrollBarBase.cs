// Stand-in for the outside DevExpress.XtraEditors scroll bars (ScrollBarBase, VScrollBar, HScrollBar): a control that hosts a Windows Forms scroll bar and passes its range, value and events through.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.LookAndFeel;
using WinForms = System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public enum ScrollBarType { Vertical, Horizontal }
	#region ScrollBarBase
	public abstract class ScrollBarBase : WinForms.Control {
		WinForms.ScrollBar bar;
		/// <summary>
		/// The look and feel is kept but never read here. The bar is the Windows Forms one drawn by
		/// the system, whereas DevExpress paints its scroll bars in the skin this object selects.
		/// </summary>
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		bool scrollBarAutoSize;
		protected ScrollBarBase() {
			SetStyle(WinForms.ControlStyles.Selectable, false);
			bar = CreateScrollBar();
			bar.Dock = WinForms.DockStyle.Fill;
			bar.Scroll += delegate(object sender, WinForms.ScrollEventArgs e) { OnScroll(e); };
			bar.ValueChanged += delegate(object sender, EventArgs e) { OnValueChanged(e); };
			Controls.Add(bar);
		}
		protected abstract WinForms.ScrollBar CreateScrollBar();
		public abstract ScrollBarType ScrollBarType { get; }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public event WinForms.ScrollEventHandler Scroll;
		public event EventHandler ValueChanged;
		protected virtual void OnScroll(WinForms.ScrollEventArgs e) {
			if(Scroll != null) Scroll(this, e);
		}
		protected virtual void OnValueChanged(EventArgs e) {
			if(ValueChanged != null) ValueChanged(this, e);
		}
		public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
		public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
		public int SmallChange { get { return bar.SmallChange; } set { bar.SmallChange = value; } }
		public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = Math.Max(0, value); } }
		public int Value {
			get { return bar.Value; }
			set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); }
		}
		// With auto size on, the bar keeps the system's scroll bar thickness.
		public bool ScrollBarAutoSize {
			get { return scrollBarAutoSize; }
			set {
				scrollBarAutoSize = value;
				if(value) UpdateAutoSize();
			}
		}
		void UpdateAutoSize() {
			if(ScrollBarType == ScrollBarType.Vertical)
				Width = WinForms.SystemInformation.VerticalScrollBarWidth;
			else
				Height = WinForms.SystemInformation.HorizontalScrollBarHeight;
		}
		protected override void OnResize(EventArgs e) {
			if(scrollBarAutoSize) UpdateAutoSize();
			base.OnResize(e);
		}
	}
	#endregion
	#region VScrollBar
	public class VScrollBar : ScrollBarBase {
		public VScrollBar() {
		}
		protected override WinForms.ScrollBar CreateScrollBar() {
			return new WinForms.VScrollBar();
		}
		public override ScrollBarType ScrollBarType { get { return ScrollBarType.Vertical; } }
		protected override Size DefaultSize { get { return new Size(WinForms.SystemInformation.VerticalScrollBarWidth, 80); } }
	}
	#endregion
	#region HScrollBar
	public class HScrollBar : ScrollBarBase {
		public HScrollBar() {
		}
		protected override WinForms.ScrollBar CreateScrollBar() {
			return new WinForms.HScrollBar();
		}
		public override ScrollBarType ScrollBarType { get { return ScrollBarType.Horizontal; } }
		protected override Size DefaultSize { get { return new Size(80, WinForms.SystemInformation.HorizontalScrollBarHeight); } }
	}
	#endregion
}
