/*
 * Stand-in for GridExtensions' FilterPosition: whether a DataGridFilterExtender shows its filter row.
 * NoFilter hides it; the other positions show it across the top of the grid.
 */
namespace GridExtensions {
	#region FilterPosition
	public enum FilterPosition {
		NoFilter,
		TopRight,
		RightCorner
	}
	#endregion
}
