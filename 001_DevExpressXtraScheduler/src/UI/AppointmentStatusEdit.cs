/*
 * Keeps image combo boxes in step with a SchedulerStorage, so that their items mirror the
 * storage's appointment statuses or labels. The abstract base holds the storage. Assigning a
 * storage moves the collection-changed handler from the old storage to the new one and rebuilds
 * the list, and disposal detaches the handler. Each concrete editor supplies its own subscription
 * pair and a RefreshData that regenerates every item and its 16 by 16 icon, and each later change
 * to the watched collection runs RefreshData again.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

#endregion

namespace DevExpress.XtraScheduler.UI {
	#region StorageBindedImageComboBoxEdit

	[System.ComponentModel.ToolboxItem(false)]
	public abstract class StorageBindedImageComboBoxEdit : ImageComboBoxEdit {
		#region Fields
		/// <summary>
		/// Assigned only in the Storage setter, which keeps the event subscription on the same
		/// object as this field.
		/// </summary>
		SchedulerStorage storage;
		#endregion
		/// <summary>
		/// The storage's collection event holds a reference to this control, so detaching here
		/// stops a disposed editor from staying reachable and still receiving RefreshData calls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
				UnsubscribeStorageEvents();
			base.Dispose(disposing);
		}
		#region Properties
		[DefaultValue(null)]
		[Category("Scheduler")]
		public SchedulerStorage Storage {
			get { return storage; }
			set {
				// Reassigning the same storage returns here, so the handler is not attached twice
				// and the items are not rebuilt needlessly.
				if (storage == value)
					return;
				// Unsubscribe must run while the field still points at the old storage, because
				// after the assignment it can only reach the new one.
				UnsubscribeStorageEvents();
				this.storage = value;
				SubscribeStorageEvents();
				// Rebuild now, because the event only reports later edits; with a null storage
				// RefreshData returns at once and the previous items stay.
				RefreshData();
			}
		}
		#endregion
		public abstract void RefreshData();
		protected abstract void SubscribeStorageEvents();
		protected abstract void UnsubscribeStorageEvents();
	}
	#endregion
	#region AppointmentStatusEdit
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.appointmentStatusEdit.bmp"), Designer("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	public class AppointmentStatusEdit : DevExpress.XtraScheduler.UI.StorageBindedImageComboBoxEdit {

		static AppointmentStatusEdit() {
			RepositoryItemAppointmentStatus.RegisterAppointmentStatusEdit();
		}

		#region Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppointmentStatus Status {
			// EditValue holds the status object itself, because RefreshData stores each status as
			// its item's value.
			get { return (AppointmentStatus)EditValue; }
			set { EditValue = value; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object EditValue {
			get { return base.EditValue; }
			set { base.EditValue = value; }
		}	
		public override string EditorTypeName { 
			get { return GetType().Name; } 
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemAppointmentStatus Properties {
			get { return base.Properties as RepositoryItemAppointmentStatus; }
		}
		#endregion
		protected override void SubscribeStorageEvents() {
			if (Storage == null)
				return;
			Storage.Appointments.Statuses.CollectionChanged += OnStatusesCollectionChanged;
		}
		protected override void UnsubscribeStorageEvents() {
			if (Storage != null && Storage.Appointments != null)
				Storage.Appointments.Statuses.CollectionChanged -= OnStatusesCollectionChanged;
		}
		void OnStatusesCollectionChanged(object sender, EventArgs e) {
			RefreshData();
		}
		/// <summary>
		/// Rebuilds every item from scratch, so an add, a removal and a reorder in the collection
		/// are all handled the same way.
		/// </summary>
		public override void RefreshData() {
			if (Storage == null)
				return;
			AppointmentStatusCollection statuses = Storage.Appointments.Statuses;
			if (statuses == null)
				return;
			// A fresh image list is made on each call, and icon i and item i are added in the same
			// pass, so each image index matches its position: with three statuses, items 0, 1 and
			// 2 use images 0, 1 and 2.
			ImageList imageList = new ImageList();
			imageList.ImageSize = new Size(16, 16);
			imageList.TransparentColor = Color.Transparent;
			// The try/finally makes EndUpdate run even if creating a bitmap throws, so the editor
			// is never left inside an update.
			BeginUpdate();
			try {
				Properties.Items.Clear();
				ImageList oldImageList = Properties.SmallImages as ImageList;
				Properties.SmallImages = imageList;
				if (oldImageList != null)
					oldImageList.Dispose();
				int count = statuses.Count;
				Rectangle rect = new Rectangle(0, 0, imageList.ImageSize.Width, imageList.ImageSize.Height);
				for (int i = 0; i < count; i++) {
					AppointmentStatus status = statuses[i];
					Bitmap image = status.CreateBitmap(rect.Width, rect.Height);
					imageList.Images.Add(image);
					Properties.Items.Add(new ImageComboBoxItem(status.DisplayName, status, i));
				}
			}
			finally {
				EndUpdate();
			}
		}
	}
	#endregion
		#region AppointmentLabelEdit
	/// <summary>
	/// Works like AppointmentStatusEdit but lists and watches the storage's appointment labels, and
	/// EditValue holds the chosen AppointmentLabel.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.appointmentLabelEdit.bmp"), Designer("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	public class AppointmentLabelEdit : StorageBindedImageComboBoxEdit {

		static AppointmentLabelEdit() {
			RepositoryItemAppointmentLabel.RegisterAppointmentLabelEdit();
		}
		#region Properties
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppointmentLabel Label {
			get { return (AppointmentLabel)EditValue; }
			set { EditValue = value; }
		}
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object EditValue {
			get { return base.EditValue; }
			set { base.EditValue = value; }
		}	
		public override string EditorTypeName { 
			get { return GetType().Name; } 
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemAppointmentLabel Properties {
			get { return base.Properties as RepositoryItemAppointmentLabel; }
		}
		#endregion
		protected override void SubscribeStorageEvents() {
			if (Storage == null)
				return;
			Storage.Appointments.Labels.CollectionChanged += OnLabelsCollectionChanged;
		}
		protected override void UnsubscribeStorageEvents() {
			if (Storage != null && Storage.Appointments != null)
				Storage.Appointments.Labels.CollectionChanged -= OnLabelsCollectionChanged;
		}
		void OnLabelsCollectionChanged(object sender, EventArgs e) {
			RefreshData();
		}
		public override void RefreshData() {
			if (Storage == null)
				return;
			AppointmentLabelCollection labels = Storage.Appointments.Labels;
			if (labels == null)
				return;
			ImageList imageList = new ImageList();
			imageList.ImageSize = new Size(16, 16);
			imageList.TransparentColor = Color.Transparent;
			BeginUpdate();
			try {
				Properties.Items.Clear();
				ImageList oldImageList = Properties.SmallImages as ImageList;
				Properties.SmallImages = imageList;
				if (oldImageList != null)
					oldImageList.Dispose();
				int count = labels.Count;
				Rectangle rect = new Rectangle(0, 0, imageList.ImageSize.Width, imageList.ImageSize.Height);
				for (int i = 0; i < count; i++) {
					AppointmentLabel label = labels[i];
					Bitmap image = label.CreateBitmap(rect.Width, rect.Height);
					imageList.Images.Add(image);
					Properties.Items.Add(new ImageComboBoxItem(label.DisplayName, label, i));
				}
			}
			finally {
				EndUpdate();
			}
		}
	}
	#endregion
}
