// Stand-in for DevExpress.XtraPrinting.Link: builds a printing system's document from the areas its CreateArea handlers draw.
using System;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting {
	#region CreateAreaEventArgs
	public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);
	/// <summary>
	/// AreaName is "MarginalHeader", "Detail" or "MarginalFooter"; Graph draws into that area.
	/// </summary>
	public class CreateAreaEventArgs : EventArgs {
		readonly string areaName;
		readonly BrickGraphics graph;
		public CreateAreaEventArgs(string areaName, BrickGraphics graph) {
			this.areaName = areaName;
			this.graph = graph;
		}
		public string AreaName { get { return areaName; } }
		public BrickGraphics Graph { get { return graph; } }
	}
	#endregion
	#region Link
	public class Link : ILink, IAccessible {
		static readonly BrickModifier[] areas = { BrickModifier.MarginalHeader, BrickModifier.Detail, BrickModifier.MarginalFooter };
		readonly PrintingSystem printingSystem;
		Margins margins;
		public Link(PrintingSystem printingSystem) {
			this.printingSystem = printingSystem;
		}
		public PrintingSystem PrintingSystem { get { return printingSystem; } }
		/// <summary>
		/// The page margins that CreateDocument gives the printing system; null keeps its own.
		/// </summary>
		public Margins Margins { get { return margins; } set { margins = value; } }
		public event CreateAreaEventHandler CreateArea;
		/// <summary>
		/// Begins a new document and lets the CreateArea handlers draw the header, the detail and the
		/// footer area in turn, then lays it out in pages.
		/// </summary>
		public void CreateDocument() {
			// Set first, and only when they differ: the change is announced through AfterChange,
			// whose handlers may create the document again.
			if(margins != null && !margins.Equals(printingSystem.PageMargins))
				printingSystem.PageMargins = margins;
			printingSystem.Begin();
			foreach(BrickModifier area in areas) {
				printingSystem.Graph.Modifier = area;
				if(CreateArea != null)
					CreateArea(this, new CreateAreaEventArgs(area.ToString(), printingSystem.Graph));
			}
			printingSystem.Graph.Modifier = BrickModifier.Detail;
			printingSystem.End();
		}
		#region IAccessible
		object IAccessible.GetProperty(string name) {
			return AccessibleProperties.Get(this, name);
		}
		void IAccessible.SetProperty(string name, object value) {
			AccessibleProperties.Set(this, name, value);
		}
		#endregion
	}
	#endregion
}
