/*
 * Draws the scheduler control's border from the skin. CreateInfo takes the SkinBorder element from
 * the scheduler skin of the painter's provider and wraps it in a SkinElementInfo, so that border
 * drawing in the SkinBorderPainter base uses that element.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraEditors.Portable;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Displaying;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;
using DevExpress.Utils;
namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerControlBorderSkinPainter
	public class SchedulerControlBorderSkinPainter : SkinBorderPainter {
		public SchedulerControlBorderSkinPainter(ISkinProvider provider) : base(provider) { }
		protected override SkinElementInfo CreateInfo(DevExpress.Utils.Drawing.ObjectInfoArgs e) {
			return new SkinElementInfo(SchedulerSkins.GetSkin(Provider)[SchedulerSkins.SkinBorder]);
		}
	}
	#endregion
}
