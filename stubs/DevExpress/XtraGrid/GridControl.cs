// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : XtraBars.BarCollection<BaseView> { }

    /// <summary>Shows the main view's columns and the data source's rows in a DataGridView.</summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        BaseView mainView;
        public GridControl()
        {
            AllowUserToAddRows = false;
            ReadOnly = true;
            DataSourceChanged += (s, e) => Rebuild();
            DataBindingComplete += (s, e) => { if (mainView is Views.Card.CardView cv) foreach (DataGridViewRow r in Rows) r.HeaderCell.Value = cv.GetCardCaption(r.Index); };
            CellBeginEdit += (s, e) => { if (mainView is ColumnView v && !v.RaiseShowingEditor()) e.Cancel = true; };
            CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) (mainView as ColumnView)?.OnCellValueChanged(e.RowIndex, Columns[e.ColumnIndex]); };
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } Rebuild(); }
        }
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
        public void RefreshDataSource() { (BindingContext?[DataSource] as CurrencyManager)?.Refresh(); Invalidate(); }

        /// <summary>Makes a grid column per visible view column, or lets the grid make them when the view has none.</summary>
        internal void Rebuild()
        {
            if (!(mainView is ColumnView v) || v.Columns.Count == 0) { AutoGenerateColumns = true; return; }
            List<GridColumn> cols = new List<GridColumn>(v.Columns);
            cols.RemoveAll(c => !c.Visible);
            cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            AutoGenerateColumns = false;
            ReadOnly = !v.OptionsBehavior.Editable || v.OptionsBehavior.ReadOnly;
            Columns.Clear();
            foreach (GridColumn c in cols)
            {
                DataGridViewTextBoxColumn d = new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, HeaderText = c.Caption ?? c.FieldName, Name = c.FieldName, Tag = c, ReadOnly = !c.OptionsColumn.AllowEdit };
                if (c.Width > 0) d.Width = c.Width;
                Columns.Add(d);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public Utils.DefaultBoolean AllowMerge { get; set; }
    }

    public class GridColumn
    {
        bool visible;
        int visibleIndex = -1;
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.IndexOf(this) ?? 0; View?.ColumnsChanged(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; View?.ColumnsChanged(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public ColumnView View { get; internal set; }
        public override string ToString() => Caption ?? FieldName;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        protected readonly List<GridColumn> list = new List<GridColumn>();
        internal ColumnView View;
        public int Count => list.Count;
        public GridColumn this[string fieldName] => list.Find(c => c.FieldName == fieldName);
        public virtual void Add(GridColumn c) { list.Add(c); c.View = View; View?.ColumnsChanged(); }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public void Remove(GridColumn c) { list.Remove(c); View?.ColumnsChanged(); }
        public void Clear() { list.Clear(); View?.ColumnsChanged(); }
        public int IndexOf(GridColumn c) => list.IndexOf(c);
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto }
    public enum ShowFilterPanelMode { Never }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        int lockCount;
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public void BeginUpdate() { lockCount++; GridControl?.SuspendLayout(); }
        public void EndUpdate() { if (lockCount > 0) lockCount--; if (GridControl == null) return; GridControl.ResumeLayout(); if (lockCount == 0) GridControl.RefreshDataSource(); }
    }

    /// <summary>A view whose row handles are the grid's row indexes.</summary>
    public class ColumnView : BaseView
    {
        public ColumnView() { Columns = CreateColumns(); Columns.View = this; }
        protected virtual GridColumnCollection CreateColumns() => new GridColumnCollection();
        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public event CancelEventHandler ShowingEditor;
        public event CellValueChangedEventHandler CellValueChanged;
        public int RowCount => GridControl?.Rows.Count ?? 0;
        public int FocusedRowHandle
        {
            get => GridControl?.CurrentCell?.RowIndex ?? -1;
            set { if (GridControl != null && value >= 0 && value < RowCount && GridControl.ColumnCount > 0) GridControl.CurrentCell = GridControl.Rows[value].Cells[Math.Max(0, GridControl.CurrentCell?.ColumnIndex ?? 0)]; }
        }
        public GridColumn FocusedColumn
        {
            get => GridControl?.CurrentCell == null ? null : ColumnOf(GridControl.Columns[GridControl.CurrentCell.ColumnIndex]);
            set { int r = FocusedRowHandle; if (value == null || r < 0) return; foreach (DataGridViewColumn c in GridControl.Columns) if (c.Tag == value) GridControl.CurrentCell = GridControl.Rows[r].Cells[c.Index]; }
        }
        public object GetRow(int rowHandle) => GridControl != null && rowHandle >= 0 && rowHandle < RowCount ? GridControl.Rows[rowHandle].DataBoundItem : null;
        internal void ColumnsChanged() { GridControl?.Rebuild(); }
        GridColumn ColumnOf(DataGridViewColumn c) => c.Tag as GridColumn ?? Columns[c.DataPropertyName];
        internal void OnCellValueChanged(int row, DataGridViewColumn c)
        {
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, ColumnOf(c), GridControl.Rows[row].Cells[c.Index].Value));
        }
        internal bool RaiseShowingEditor() { CancelEventArgs e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
    }
}
