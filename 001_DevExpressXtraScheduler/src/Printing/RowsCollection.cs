/*
 * Keeps table rows in draw order, and the indexer casts each stored item back to Row.
 */
using System.Collections;

namespace DevExpress.XtraScheduler.Printing {
    #region RowsCollection
    public class RowsCollection : CollectionBase {
        public Row this[int index] { get { return (Row)InnerList[index]; } }
        public void Add(Row row) { InnerList.Add(row); }
    }
    #endregion
}
