using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxroRix.PIM.Common.CollapsibleSplitter
{
	/// <summary>
	/// A splitter with a button in its middle: a click on the button hides the control that the
	/// splitter sizes (the one docked beside it on the same side), the next click shows it again.
	/// Dragging elsewhere on the splitter sizes that control as usual.
	/// </summary>
	public class CollapsibleSplitter : System.Windows.Forms.Splitter
	{
		private const int BUTTON_LENGTH = 60;
		private const int ANIMATION_STEPS = 8;

		private bool m_useAnimations = true;
		private bool m_isButtonDown = false;

		public CollapsibleSplitter()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Whether the sized control is hidden.</summary>
		public bool IsCollapsed
		{
			get
			{
				Control target = GetControlToHide();
				return target != null && !target.Visible;
			}
		}

		/// <summary>Whether hiding and showing the sized control is animated.</summary>
		public bool UseAnimations
		{
			get { return m_useAnimations; }
			set { m_useAnimations = value; }
		}

		/// <summary>Hides (collapse true) or shows the sized control.</summary>
		public void ToggleSplitter(bool collapse)
		{
			Control target = GetControlToHide();
			if (target == null || collapse == !target.Visible)
			{
				return;
			}
			bool isVertical = (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right);
			int size = isVertical ? target.Width : target.Height;
			if (m_useAnimations && this.IsHandleCreated && size > 0)
			{
				if (!collapse)
				{
					SetSize(target, isVertical, 0);
					target.Visible = true;
				}
				for (int i = 1; i < ANIMATION_STEPS; i++)
				{
					SetSize(target, isVertical, collapse ? size - size * i / ANIMATION_STEPS : size * i / ANIMATION_STEPS);
					this.Parent.Update();
				}
				SetSize(target, isVertical, size);
			}
			target.Visible = !collapse;
			this.Invalidate();
		}

		private static void SetSize(Control target, bool isVertical, int size)
		{
			if (isVertical)
			{
				target.Width = size;
			}
			else
			{
				target.Height = size;
			}
		}

		/// <summary>The control docked beside the splitter on its side: it comes after it in the z-order.</summary>
		private Control GetControlToHide()
		{
			if (this.Parent == null)
			{
				return null;
			}
			for (int i = this.Parent.Controls.GetChildIndex(this) + 1; i < this.Parent.Controls.Count; i++)
			{
				if (this.Parent.Controls[i].Dock == this.Dock)
				{
					return this.Parent.Controls[i];
				}
			}
			return null;
		}

		private Rectangle GetButtonBounds()
		{
			if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
			{
				return new Rectangle(0, (this.Height - BUTTON_LENGTH) / 2, this.Width, BUTTON_LENGTH);
			}
			return new Rectangle((this.Width - BUTTON_LENGTH) / 2, 0, BUTTON_LENGTH, this.Height);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_isButtonDown = (e.Button == MouseButtons.Left && GetButtonBounds().Contains(e.X, e.Y));
			if (!m_isButtonDown && !IsCollapsed)
			{
				base.OnMouseDown(e);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			this.Cursor = (GetButtonBounds().Contains(e.X, e.Y) || IsCollapsed) ? Cursors.Hand : (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right ? Cursors.VSplit : Cursors.HSplit);
			if (!m_isButtonDown && !IsCollapsed)
			{
				base.OnMouseMove(e);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (!m_isButtonDown && !IsCollapsed)
			{
				base.OnMouseUp(e);
			}
		}

		/// <summary>
		/// A click on the button toggles before the Click handlers read IsCollapsed. The press stays
		/// marked until the next one: the mouse-up that follows the click must not end a drag.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (m_isButtonDown)
			{
				ToggleSplitter(!IsCollapsed);
			}
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle button = GetButtonBounds();
			e.Graphics.FillRectangle(SystemBrushes.ControlDark, button);
			bool isVertical = (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right);
			bool pointsRight = (this.Dock == DockStyle.Right) != IsCollapsed;
			bool pointsDown = (this.Dock == DockStyle.Bottom) != IsCollapsed;
			int cx = button.X + button.Width / 2;
			int cy = button.Y + button.Height / 2;
			Point[] arrow;
			if (isVertical)
			{
				int d = pointsRight ? 2 : -2;
				arrow = new Point[] { new Point(cx - d, cy - 4), new Point(cx + d, cy), new Point(cx - d, cy + 4) };
			}
			else
			{
				int d = pointsDown ? 2 : -2;
				arrow = new Point[] { new Point(cx - 4, cy - d), new Point(cx, cy + d), new Point(cx + 4, cy - d) };
			}
			e.Graphics.FillPolygon(SystemBrushes.ControlLightLight, arrow);
		}
	}
}
