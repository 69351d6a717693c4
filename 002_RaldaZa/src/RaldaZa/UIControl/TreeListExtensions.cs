/*
 * Detaches externally supplied column editors and disposes every band of a TreeList, with editor
 * detaching done inside one BeginUpdate/EndUpdate batch and bands disposed depth-first.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;

namespace RaldaZa.UIControl
{
    public static class TreeListExtensions
    {
        /// <summary>
        /// Editors registered in treeList.RepositoryItems stay attached; only editors from
        /// elsewhere are disconnected and cleared.
        /// </summary>
        public static void DisconnectExtenseColumnEdit(this TreeList treeList)
        {
            treeList.BeginUpdate();
            // The finally block makes EndUpdate run even if Disconnect throws, so updates are not
            // left suspended.
            try
            {
                for (int i = 0; i < treeList.VisibleColumns.Count; i++)
                {
                    if (treeList.VisibleColumns[i].ColumnEdit != null)
                    {
                        var column = treeList.VisibleColumns[i];
                        var oldColumeEdit = column.ColumnEdit;
                        if (!treeList.RepositoryItems.Contains(oldColumeEdit))
                        {
                            oldColumeEdit.Disconnect(column);
                            column.ColumnEdit = null;
                        }
                    }
                }

                // This second pass also reaches hidden columns; visible columns cleared above now
                // have a null ColumnEdit and are skipped.
                for (int k = 0; k < treeList.Columns.Count; k++)
                {
                    if (treeList.Columns[k].ColumnEdit != null)
                    {
                        var column = treeList.Columns[k];
                        var oldColumeEdit = column.ColumnEdit;
                        if (!treeList.RepositoryItems.Contains(oldColumeEdit))
                        {
                            oldColumeEdit.Disconnect(column);
                            column.ColumnEdit = null;
                        }
                    }
                }
            }
            finally
            {
                treeList.EndUpdate();
            }

        }

        public static void DisposeBands(this TreeList treeList)
        {
            // The delegate is declared before assignment so the lambda can call itself
            // recursively.
            Action<TreeListBandCollection> disposeBandCollection = null;
            disposeBandCollection = (bands) =>
            {
                // Nested bands are disposed before their parent, going from last to first; Clear
                // then empties the collection.
                for (int i = bands.Count - 1; i >= 0; i--)
                {
                    disposeBandCollection(bands[i].Bands);
                    bands[i].Dispose();
                }
                bands.Clear();
            };

            disposeBandCollection(treeList.Bands);
        }
    }
}
