/*
 * A plain record of string identifiers and codes, plus one nullable flag and one numeric amount.
 * Each property is backed by its own private field with no validation, so values are stored
 * exactly as assigned. The string fields start null after construction.
 */
using System;
namespace RaldaZa.QD2013.Model.DataCenter
{
    public class OptionalContent
    {
        public OptionalContent()
        {
        }
        private string _id;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _ratid;
        public string RatID
        {
            get { return _ratid; }
            set { _ratid = value; }
        }
        private string _hlid;
        public string HlID
        {
            get { return _hlid; }
            set { _hlid = value; }
        }
        private string _matbh;
        public string MatBH
        {
            get { return _matbh; }
            set { _matbh = value; }
        }
        private string _idx;
        public string Idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        /// <summary>
        /// Because the flag is nullable, ZC has three states: true, false, or null when it was
        /// never set. Callers must handle null before treating it as a bool.
        /// </summary>
        private Nullable<bool> _zc;
        public Nullable<bool> ZC
        {
            get { return _zc; }
            set { _zc = value; }
        }
        /// <summary>
        /// A plain double starts at 0, so an HL that was never set cannot be told apart from an
        /// explicit zero.
        /// </summary>
        private double _hl;
        public double HL
        {
            get { return _hl; }
            set { _hl = value; }
        }
        private string _selcondtag;
        public string SelCondTag
        {
            get { return _selcondtag; }
            set { _selcondtag = value; }
        }
        private string _clmc;
        /// <summary>
        /// 材料名称
        /// </summary>
        public string CLMC
        {
            get { return _clmc; }
            set { _clmc = value; }
        }
        private string _ownerbh;
        public string OwnerBH
        {
            get { return _ownerbh; }
            set { _ownerbh = value; }
        }
    }
}
