// Stand-in for the outside DevExpress.XtraEditors.BaseEdit: the editor base, a control that hosts one Windows Forms control, keeps EditValue, and takes its settings from its repository item (Properties).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	#region BaseEdit
	[DefaultEvent("EditValueChanged")]
	public class BaseEdit : Control {
		RepositoryItem properties;
		Control inner;
		object editValue;
		int lockUpdate, lockSync;
		EditorToolTip toolTip;
		public BaseEdit() {
			SetStyle(ControlStyles.Selectable, false);
			// DevExpress editors are drawn by their own view-info and painter classes. This stub
			// instead wraps a standard Windows Forms control that fills the editor, and it passes
			// that control's key, click and mouse events on as the editor's own.
			this.inner = CreateInnerControl();
			this.inner.Dock = DockStyle.Fill;
			this.inner.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
			this.inner.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
			this.inner.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
			this.inner.Click += delegate(object sender, EventArgs e) { OnClick(e); };
			this.inner.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
			this.inner.MouseDown += delegate(object sender, MouseEventArgs e) { OnMouseDown(e); };
			this.inner.MouseUp += delegate(object sender, MouseEventArgs e) { OnMouseUp(e); };
			Controls.Add(this.inner);
			this.toolTip = new EditorToolTip(this, this.inner);
			Size = DefaultSize;
		}
		protected override Size DefaultSize { get { return new Size(100, 20); } }
		// The Windows Forms control that shows and edits the value.
		protected virtual Control CreateInnerControl() {
			return new TextBox();
		}
		protected Control InnerControl { get { return inner; } }
		#region Properties (the repository item)
		public virtual string EditorTypeName { get { return "BaseEdit"; } }
		public RepositoryItem Properties {
			get {
				if(properties == null) {
					properties = RepositoryItemRegistrator.CreateRepositoryItem(EditorTypeName, GetType());
					properties.SetOwnerEdit(this);
					properties.PropertiesChanged += new EventHandler(OnPropertiesChanged);
				}
				return properties;
			}
		}
		void OnPropertiesChanged(object sender, EventArgs e) {
			if(lockUpdate == 0 && !Properties.IsLoading)
				SyncFromProperties();
		}
		// Applies the repository item's settings to the inner control.
		protected virtual void OnPropertiesApplied() {
		}
		internal void SyncFromProperties() {
			lockSync++;
			try {
				RepositoryItem item = Properties;
				AppearanceObject appearance = item.Appearance;
				if(appearance.Options.UseBackColor) inner.BackColor = appearance.BackColor;
				if(appearance.Options.UseForeColor) inner.ForeColor = appearance.ForeColor;
				if(appearance.Options.UseFont) inner.Font = appearance.Font;
				if(!String.IsNullOrEmpty(item.AccessibleName)) inner.AccessibleName = item.AccessibleName;
				if(!String.IsNullOrEmpty(item.AccessibleDescription)) inner.AccessibleDescription = item.AccessibleDescription;
				OnPropertiesApplied();
				UpdateInnerValue();
			}
			finally {
				lockSync--;
			}
		}
		public void BeginUpdate() {
			lockUpdate++;
		}
		public void EndUpdate() {
			if(--lockUpdate == 0)
				SyncFromProperties();
		}
		protected bool IsSyncing { get { return lockSync != 0 || lockUpdate != 0; } }
		// While the settings are being loaded or updated, the inner control waits for them.
		bool CanUpdateInner { get { return lockUpdate == 0 && (properties == null || !properties.IsLoading); } }
		#endregion
		#region EditValue
		public event EventHandler EditValueChanged;
		public event InvalidValueExceptionEventHandler InvalidValue;
		[Bindable(true), DefaultValue(null)]
		public virtual object EditValue {
			get { return editValue; }
			set {
				if(Object.Equals(editValue, value))
					return;
				editValue = value;
				if(CanUpdateInner)
					UpdateInnerValue();
				OnEditValueChanged();
			}
		}
		// Shows EditValue in the inner control.
		protected virtual void UpdateInnerValue() {
		}
		// Takes a value the user entered in the inner control.
		protected void SetEditValueFromInner(object value) {
			if(IsSyncing || Object.Equals(editValue, value))
				return;
			editValue = value;
			OnEditValueChanged();
		}
		protected virtual void OnEditValueChanged() {
			if(EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
		}
		protected virtual void OnInvalidValue(InvalidValueExceptionEventArgs e) {
			if(InvalidValue != null) InvalidValue(this, e);
		}
		// A cancelled validation reports the value as invalid and shows the error next to the editor.
		protected override void OnValidating(CancelEventArgs e) {
			base.OnValidating(e);
			if(!e.Cancel)
				return;
			InvalidValueExceptionEventArgs args = new InvalidValueExceptionEventArgs("Invalid value", EditValue);
			OnInvalidValue(args);
			if(!String.IsNullOrEmpty(args.ErrorText))
				toolTip.ShowMessage(args.ErrorText, inner);
		}
		#endregion
		#region Tool tips
		[DefaultValue("")]
		public string ToolTip { get { return toolTip.Text; } set { toolTip.Text = value; } }
		[DefaultValue("")]
		public string ToolTipTitle { get { return toolTip.Title; } set { toolTip.Title = value; } }
		public ToolTipIconType ToolTipIconType { get { return toolTip.IconType; } set { toolTip.IconType = value; } }
		#endregion
		public new bool Focus() {
			return inner.Focus();
		}
		// Focus given to the editor itself goes on to the inner control.
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			inner.Focus();
		}
		protected override void Select(bool directed, bool forward) {
			inner.Select();
		}
		public override bool Focused { get { return inner.Focused; } }
		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);
			inner.Enabled = Enabled;
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				toolTip.Dispose();
				if(properties != null)
					properties.PropertiesChanged -= new EventHandler(OnPropertiesChanged);
			}
			base.Dispose(disposing);
		}
	}
	#endregion
}
