// Stand-in for the outside DevExpress.XtraEditors SpinEdit, DateEdit and TimeEdit: Windows Forms NumericUpDown and DateTimePicker controls whose value mirrors EditValue.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	#region SpinEdit
	public class SpinEdit : ButtonEdit {
		const decimal Unlimited = 999999999m;
		public SpinEdit() {
			Spin.ValueChanged += new EventHandler(OnSpinValueChanged);
			EditValue = 0m;
		}
		protected override Control CreateInnerControl() {
			NumericUpDown spin = new NumericUpDown();
			spin.Minimum = -Unlimited;
			spin.Maximum = Unlimited;
			return spin;
		}
		NumericUpDown Spin { get { return (NumericUpDown)InnerControl; } }
		public override string EditorTypeName { get { return "SpinEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemSpinEdit Properties { get { return base.Properties as RepositoryItemSpinEdit; } }
		/// <summary>
		/// Every button of the item is hidden here, added ones too, and the NumericUpDown draws its
		/// own arrows. DevExpress draws its spin button and shows any buttons added to the item.
		/// </summary>
		protected override bool IsButtonShown(EditorButton button) {
			return false;
		}
		static decimal ToDecimal(object value) {
			if(value == null || value is DBNull)
				return 0m;
			string text = value as string;
			if(text != null) {
				decimal result;
				return Decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0m;
			}
			return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
		}
		decimal Clamp(decimal value) {
			return Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value));
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal Value {
			get { return ToDecimal(EditValue); }
			set { EditValue = value; }
		}
		protected override void OnPropertiesApplied() {
			base.OnPropertiesApplied();
			RepositoryItemSpinEdit item = Properties;
			if(item == null)
				return;
			// In DevExpress, MinValue and MaxValue both 0 leave the value unlimited. This stub
			// then limits it to ±999999999, so a larger value is clamped.
			bool limited = item.MinValue != 0m || item.MaxValue != 0m;
			Spin.Minimum = limited ? item.MinValue : -Unlimited;
			Spin.Maximum = limited ? Math.Max(item.MinValue, item.MaxValue) : Unlimited;
			Spin.Increment = item.Increment;
			Spin.ReadOnly = item.ReadOnly;
		}
		protected override void UpdateInnerValue() {
			decimal value = Clamp(ToDecimal(EditValue));
			// A float value shows the decimals it has, and a whole number none ("30", "1.5").
			Spin.DecimalPlaces = Properties != null && Properties.IsFloatValue ? (decimal.GetBits(value / 1.000000000000000000000000000m)[3] >> 16) & 0xFF : 0;
			if(Spin.Value != value)
				Spin.Value = value;
		}
		void OnSpinValueChanged(object sender, EventArgs e) {
			if(ToDecimal(EditValue) != Spin.Value)
				SetEditValueFromInner(Spin.Value);
		}
		// A number the user types becomes the edit value, kept within the limits, as the arrows keep it.
		protected override void OnInnerTextEdited() {
			decimal value;
			if(Decimal.TryParse(Spin.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && ToDecimal(EditValue) != Clamp(value))
				SetEditValueFromInner(Clamp(value));
		}
	}
	#endregion
	#region DateEdit
	public class DateEdit : ButtonEdit {
		public DateEdit() {
			Picker.ValueChanged += new EventHandler(OnPickerValueChanged);
		}
		protected override Control CreateInnerControl() {
			DateTimePicker picker = new DateTimePicker();
			picker.Format = DateTimePickerFormat.Short;
			return picker;
		}
		protected DateTimePicker Picker { get { return (DateTimePicker)InnerControl; } }
		public override string EditorTypeName { get { return "DateEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDateEdit Properties { get { return base.Properties as RepositoryItemDateEdit; } }
		protected override bool IsButtonShown(EditorButton button) {
			return base.IsButtonShown(button) && button.Kind != ButtonPredefines.Combo && button.Kind != ButtonPredefines.Down;
		}
		internal static DateTime ToDateTime(object value) {
			if(value is DateTime)
				return (DateTime)value;
			string text = value as string;
			DateTime result;
			if(text != null && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
				return result;
			return DateTime.MinValue;
		}
		internal static DateTime ClampToPicker(DateTime value) {
			if(value < DateTimePicker.MinimumDateTime) return DateTimePicker.MinimumDateTime;
			if(value > DateTimePicker.MaximumDateTime) return DateTimePicker.MaximumDateTime;
			return value;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime DateTime {
			get { return ToDateTime(EditValue); }
			set { EditValue = value; }
		}
		protected override void UpdateInnerValue() {
			// A null or DBNull edit value leaves the picker showing the last date here. DevExpress
			// shows an empty editor for it.
			if(EditValue == null || EditValue is DBNull)
				return;
			DateTime value = ClampToPicker(ToDateTime(EditValue));
			if(Picker.Value != value)
				Picker.Value = value;
		}
		// The date the user picks keeps the time of day of the edit value.
		void OnPickerValueChanged(object sender, EventArgs e) {
			DateTime old = ToDateTime(EditValue);
			SetEditValueFromInner(Picker.Value.Date + old.TimeOfDay);
		}
		protected override void OnInnerTextEdited() {
		}
	}
	#endregion
	#region TimeEdit
	public class TimeEdit : ButtonEdit {
		static readonly DateTime ShownDate = new DateTime(2000, 1, 1);
		public TimeEdit() {
			Picker.ValueChanged += new EventHandler(OnPickerValueChanged);
		}
		protected override Control CreateInnerControl() {
			DateTimePicker picker = new DateTimePicker();
			picker.Format = DateTimePickerFormat.Time;
			picker.ShowUpDown = true;
			return picker;
		}
		DateTimePicker Picker { get { return (DateTimePicker)InnerControl; } }
		public override string EditorTypeName { get { return "TimeEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTimeEdit Properties { get { return base.Properties as RepositoryItemTimeEdit; } }
		/// <summary>
		/// Every button of the item is hidden here, unlike DevExpress, which shows a spin button
		/// and any buttons added to the item.
		/// </summary>
		protected override bool IsButtonShown(EditorButton button) {
			return false;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime Time {
			get { return DateEdit.ToDateTime(EditValue); }
			set { EditValue = value; }
		}
		protected override void UpdateInnerValue() {
			if(EditValue == null || EditValue is DBNull)
				return;
			DateTime value = ShownDate + DateEdit.ToDateTime(EditValue).TimeOfDay;
			if(Picker.Value != value)
				Picker.Value = value;
		}
		// The time the user sets keeps the date of the edit value.
		void OnPickerValueChanged(object sender, EventArgs e) {
			DateTime old = DateEdit.ToDateTime(EditValue);
			SetEditValueFromInner(old.Date + Picker.Value.TimeOfDay);
		}
		protected override void OnInnerTextEdited() {
		}
	}
	#endregion
}
