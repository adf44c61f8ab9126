/*
 * Stand-in for GridExtensions' DataGridFilterExtender: a filter row over a Windows Forms DataGrid, with a
 * text box above each column. What is typed there filters the grid's DataView column by column: a row
 * stays when each filled-in column holds the typed text (ignoring case). The filter is joined with AND to
 * the RowFilter that the program sets on the view itself, and hiding the row (FilterPosition.NoFilter)
 * clears it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GridExtensions {
	#region DataGridFilterExtender
	public class DataGridFilterExtender : Component {
		DataGrid dataGrid;
		FilterPosition filterBoxPosition = FilterPosition.NoFilter;
		readonly Panel filterRow = new Panel();
		readonly Hashtable filterTexts = new Hashtable();
		string[] columns = new string[0];
		bool rowShown;
		DataView view;
		DataView filteredView;
		string baseFilter = string.Empty;
		string appliedFilter;
		bool rebinding;

		public DataGridFilterExtender() {
			using(TextBox box = new TextBox())
				filterRow.Height = box.PreferredHeight;
		}
		public DataGridFilterExtender(IContainer container) : this() {
			container.Add(this);
		}

		public DataGrid DataGrid {
			get { return dataGrid; }
			set {
				if(dataGrid == value)
					return;
				ShowRow(false);
				AttachView(null);
				if(dataGrid != null) {
					dataGrid.ParentChanged -= new EventHandler(OnGridChanged);
					dataGrid.BindingContextChanged -= new EventHandler(OnGridChanged);
					dataGrid.DataSourceChanged -= new EventHandler(OnGridChanged);
					dataGrid.Resize -= new EventHandler(OnGridLayout);
					dataGrid.Scroll -= new EventHandler(OnGridLayout);
					dataGrid.Paint -= new PaintEventHandler(OnGridPaint);
				}
				dataGrid = value;
				if(dataGrid != null) {
					dataGrid.ParentChanged += new EventHandler(OnGridChanged);
					dataGrid.BindingContextChanged += new EventHandler(OnGridChanged);
					dataGrid.DataSourceChanged += new EventHandler(OnGridChanged);
					dataGrid.Resize += new EventHandler(OnGridLayout);
					dataGrid.Scroll += new EventHandler(OnGridLayout);
					dataGrid.Paint += new PaintEventHandler(OnGridPaint);
				}
				UpdateFilterRow();
			}
		}
		public FilterPosition FilterBoxPosition {
			get { return filterBoxPosition; }
			set {
				if(filterBoxPosition == value)
					return;
				filterBoxPosition = value;
				UpdateFilterRow();
				if(value == FilterPosition.NoFilter)
					ClearTexts();
			}
		}
		void ClearTexts() {
			foreach(Control box in filterRow.Controls)
				box.Text = string.Empty;
			filterTexts.Clear();
		}

		void OnGridChanged(object sender, EventArgs e) {
			if(!rebinding)
				UpdateFilterRow();
		}
		void OnGridLayout(object sender, EventArgs e) {
			LayoutBoxes();
		}
		// The user may have dragged a column wider or narrower.
		void OnGridPaint(object sender, PaintEventArgs e) {
			LayoutBoxes();
		}

		#region the row above the grid
		void UpdateFilterRow() {
			bool show = dataGrid != null && dataGrid.Parent != null && filterBoxPosition != FilterPosition.NoFilter;
			ShowRow(show);
			AttachView(show ? CurrentView() : null);
			if(show)
				CreateBoxes();
			ApplyFilter();
		}
		// The row takes the top of the grid's place: docked above it, or moved in above it.
		void ShowRow(bool show) {
			if(show == rowShown && (!show || filterRow.Parent == dataGrid.Parent))
				return;
			if(rowShown) {
				Control parent = filterRow.Parent;
				if(parent != null)
					parent.Controls.Remove(filterRow);
				if(dataGrid != null && dataGrid.Dock == DockStyle.None)
					dataGrid.SetBounds(dataGrid.Left, dataGrid.Top - filterRow.Height, dataGrid.Width, dataGrid.Height + filterRow.Height);
				rowShown = false;
			}
			if(!show)
				return;
			Control host = dataGrid.Parent;
			if(dataGrid.Dock == DockStyle.None) {
				filterRow.Dock = DockStyle.None;
				filterRow.SetBounds(dataGrid.Left, dataGrid.Top, dataGrid.Width, filterRow.Height);
				filterRow.Anchor = (dataGrid.Anchor & ~AnchorStyles.Bottom) | AnchorStyles.Top;
				dataGrid.SetBounds(dataGrid.Left, dataGrid.Top + filterRow.Height, dataGrid.Width, dataGrid.Height - filterRow.Height);
				host.Controls.Add(filterRow);
				filterRow.BringToFront();
			}
			else {
				// Docking goes from the back of the z-order to the front: just behind the grid, the row
				// takes its place on top before the grid fills the rest.
				filterRow.Dock = DockStyle.Top;
				host.Controls.Add(filterRow);
				host.Controls.SetChildIndex(filterRow, host.Controls.GetChildIndex(dataGrid) + 1);
			}
			rowShown = true;
		}
		DataView CurrentView() {
			if(dataGrid.DataSource == null || dataGrid.BindingContext == null)
				return null;
			CurrencyManager manager = dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember] as CurrencyManager;
			return manager != null ? manager.List as DataView : null;
		}
		// The grid's columns as its table style shows them, else the view's columns.
		ArrayList ColumnWidths(out string[] names) {
			ArrayList widths = new ArrayList();
			ArrayList list = new ArrayList();
			DataGridTableStyle style = view != null ? dataGrid.TableStyles[view.Table.TableName] : null;
			if(style != null && style.GridColumnStyles.Count > 0) {
				foreach(DataGridColumnStyle column in style.GridColumnStyles) {
					list.Add(column.MappingName);
					widths.Add(column.Width);
				}
			}
			else if(view != null) {
				foreach(DataColumn column in view.Table.Columns) {
					list.Add(column.ColumnName);
					widths.Add(dataGrid.PreferredColumnWidth);
				}
			}
			names = (string[])list.ToArray(typeof(string));
			return widths;
		}
		void CreateBoxes() {
			string[] names;
			ColumnWidths(out names);
			if(filterRow.Controls.Count == names.Length && string.Join("\n", names) == string.Join("\n", columns))
				return;
			filterRow.Controls.Clear();
			columns = names;
			foreach(string name in names) {
				TextBox box = new TextBox();
				box.Tag = name;
				box.Text = filterTexts[name] as string;
				box.TextChanged += new EventHandler(OnFilterTextChanged);
				filterRow.Controls.Add(box);
			}
			LayoutBoxes();
		}
		// Each box stands above its column, following the horizontal scrolling of the grid.
		void LayoutBoxes() {
			if(!rowShown)
				return;
			string[] names;
			ArrayList widths = ColumnWidths(out names);
			if(names.Length != filterRow.Controls.Count)
				return;
			int x = 2 + (dataGrid.RowHeadersVisible ? dataGrid.RowHeaderWidth : 0);
			int first = Math.Max(0, dataGrid.FirstVisibleColumn);
			for(int i = 0; i < names.Length; i++) {
				Control box = filterRow.Controls[i];
				int width = (int)widths[i];
				bool visible = i >= first && width > 0;
				if(visible && (box.Left != x || box.Width != width))
					box.SetBounds(x, 0, width, filterRow.Height);
				box.Visible = visible;
				if(visible)
					x += width;
			}
		}
		#endregion

		#region the filter on the view
		void OnFilterTextChanged(object sender, EventArgs e) {
			TextBox box = (TextBox)sender;
			filterTexts[box.Tag] = box.Text;
			ApplyFilter();
		}
		void AttachView(DataView newView) {
			if(view == newView)
				return;
			if(view != null) {
				view.ListChanged -= new ListChangedEventHandler(OnViewChanged);
				if(view.RowFilter == appliedFilter)
					view.RowFilter = baseFilter;
			}
			view = newView;
			appliedFilter = null;
			baseFilter = view != null ? RowFilterOf(view) : string.Empty;
			if(view != null)
				view.ListChanged += new ListChangedEventHandler(OnViewChanged);
			// Another list starts unfiltered: the text typed for the last one could hide all of its rows.
			if(view != null && view != filteredView) {
				filteredView = view;
				ClearTexts();
			}
		}
		// The program has set a RowFilter of its own: the typed filter joins it again.
		void OnViewChanged(object sender, ListChangedEventArgs e) {
			if(e.ListChangedType == ListChangedType.Reset && view.RowFilter != appliedFilter)
				ApplyFilter();
		}
		void ApplyFilter() {
			if(view == null)
				return;
			if(view.RowFilter != appliedFilter)
				baseFilter = RowFilterOf(view);
			string typed = TypedFilter();
			string filter = typed.Length == 0 ? baseFilter : baseFilter.Length == 0 ? typed : "(" + baseFilter + ") AND " + typed;
			appliedFilter = filter;
			if(view.RowFilter == filter)
				return;
			// Mono's DataGrid, bound to the view as its filter changes from no row to some, moves its current cell onto
			// rows it has not counted, fails within its CurrentCell setter and then keeps its current row for good:
			// the grid lets go of the view meanwhile.
			object source = dataGrid.DataSource;
			rebinding = view.Count == 0;
			if(rebinding)
				dataGrid.DataSource = null;
			view.RowFilter = filter;
			if(rebinding)
				dataGrid.DataSource = source;
			rebinding = false;
		}
		static string RowFilterOf(DataView view) {
			return view.RowFilter != null ? view.RowFilter : string.Empty;
		}
		string TypedFilter() {
			StringBuilder filter = new StringBuilder();
			if(view == null || filterBoxPosition == FilterPosition.NoFilter)
				return string.Empty;
			foreach(string name in columns) {
				string text = filterTexts[name] as string;
				DataColumn column = view.Table.Columns[name];
				if(text == null || text.Length == 0 || column == null)
					continue;
				string field = "[" + name.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
				if(column.DataType != typeof(string))
					field = "Convert(" + field + ", 'System.String')";
				if(filter.Length > 0)
					filter.Append(" AND ");
				filter.Append(field).Append(" LIKE '%").Append(LikeText(text)).Append("%'");
			}
			return filter.ToString();
		}
		// The typed text taken literally inside a LIKE pattern.
		static string LikeText(string text) {
			StringBuilder result = new StringBuilder();
			foreach(char c in text) {
				if(c == '[' || c == ']' || c == '*' || c == '%')
					result.Append('[').Append(c).Append(']');
				else if(c == '\'')
					result.Append("''");
				else
					result.Append(c);
			}
			return result.ToString();
		}
		#endregion

		protected override void Dispose(bool disposing) {
			if(disposing) {
				DataGrid = null;
				filterRow.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	#endregion
}
