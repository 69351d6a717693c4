// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CellMergeEventArgs : EventArgs
    {
        public CellMergeEventArgs(int rowHandle1, int rowHandle2, GridColumn column) { RowHandle1 = rowHandle1; RowHandle2 = rowHandle2; Column = column; }
        public int RowHandle1 { get; }
        public int RowHandle2 { get; }
        public GridColumn Column { get; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);

    public class GridView : ColumnView
    {
        public event CellMergeEventHandler CellMerge;
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
    }

    public class GridViewAppearances
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandOptions
    {
        public bool FixedWidth { get; set; }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumn Add() { BandedGridColumn c = new BandedGridColumn(); Add(c); return c; }
    }

    public class GridBandColumnCollection : List<BandedGridColumn>
    {
        internal GridBand Band;
        public new void Add(BandedGridColumn c) { base.Add(c); c.OwnerBand = Band; }
    }

    public class GridBand
    {
        public GridBand() { Children = new GridBandCollection(); Columns = new GridBandColumnCollection { Band = this }; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public GridBandCollection Children { get; }
        public GridBandColumnCollection Columns { get; }
        public GridBandOptions OptionsBand { get; } = new GridBandOptions();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class GridBandCollection : XtraBars.BarCollection<GridBand>
    {
        public GridBand AddBand(string caption) { GridBand b = new GridBand { Caption = caption }; Add(b); return b; }
    }

    public class BandedGridView : Grid.GridView
    {
        protected override GridColumnCollection CreateColumns() => new BandedGridColumnCollection();
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardCaptionCustomDrawEventArgs : EventArgs
    {
        public CardCaptionCustomDrawEventArgs(int rowHandle, string caption) { RowHandle = rowHandle; CardCaption = caption; }
        public int RowHandle { get; }
        public string CardCaption { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CardCaptionCustomDrawEventHandler(object sender, CardCaptionCustomDrawEventArgs e);

    /// <summary>Shows its rows like a grid; the row headers carry the card captions.</summary>
    public class CardView : ColumnView
    {
        public event CardCaptionCustomDrawEventHandler CustomDrawCardCaption;
        public int FocusedCardTopFieldIndex { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        internal string GetCardCaption(int rowHandle)
        {
            CardCaptionCustomDrawEventArgs e = new CardCaptionCustomDrawEventArgs(rowHandle, rowHandle.ToString());
            CustomDrawCardCaption?.Invoke(this, e);
            return e.CardCaption;
        }
    }
}
