namespace RaldaZa.QD2013.Model.验工.项目
{
    using System;

    /// <summary>
    /// Contract quantity and unit price for one item, with its progress periods and summary. The
    /// periods are made with the info on first read; the summary stays null until it is assigned.
    /// </summary>
    [Serializable]
    public partial class XmYgInfo : Element
    {
        private double _htSl;
        private double _htDj;
        private bool _isEditHtQd;
        private XmYgPeriods _periods;
        private XmYgSummary _summary;

        public double HT_SL
        {
            get
            {
                return this._htSl;
            }
            set
            {
                this._htSl = value;
            }
        }

        public double HT_DJ
        {
            get
            {
                return this._htDj;
            }
            set
            {
                this._htDj = value;
            }
        }

        public bool IsEditHtQd
        {
            get
            {
                return this._isEditHtQd;
            }
            set
            {
                this._isEditHtQd = value;
            }
        }

        public XmYgPeriods Periods
        {
            get
            {
                return OwnedList(ref this._periods);
            }
            set
            {
                this._periods = value;
            }
        }

        public XmYgSummary Summary
        {
            get
            {
                return this._summary;
            }
            set
            {
                this._summary = value;
            }
        }
    }
}
