/*
 * Saves the pricing expressions, quantities and flags of an HLItem and writes them back later as a
 * recall record based on ElementRecall. Store copies the item's values into this object's
 * properties. ReCall copies the same set back to the item and then calls UpdateJe on it. The
 * property Sl maps to the item's JcSl.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Model
{
    public class HlHsExpRecall : ElementRecall<RaldaZa.QD2013.Model.HLItem>
    {
        private string _HsLogExp;
        private string _HsXsExp;
        private string _HsAddExp;
        private string _RgfXsExp;
        private string _FbszjXsExp;
        private string _Jss;
        private double _Sl;
        private long _Ident;
        private double _YSSL;
        private bool _IsJj;



        public string HsLogExp
        {
            get { return _HsLogExp; }
            set { _HsLogExp = value; }
        }

        public string HsXsExp
        {
            get { return _HsXsExp; }
            set { _HsXsExp = value; }
        }

        public string HsAddExp
        {
            get { return _HsAddExp; }
            set { _HsAddExp = value; }
        }

        public string RgfXsExp
        {
            get { return _RgfXsExp; }
            set { _RgfXsExp = value; }
        }

        public string FbszjXsExp
        {
            get { return _FbszjXsExp; }
            set { _FbszjXsExp = value; }
        }

        public string Jss
        {
            get { return _Jss; }
            set { _Jss = value; }
        }

        public double Sl
        {
            get { return _Sl; }
            set { _Sl = value; }
        }

        public long Ident
        {
            get { return _Ident; }
            set { _Ident = value; }
        }

        public double YSSL
        {
            get { return _YSSL; }
            set { _YSSL = value; }
        }
        public bool IsJj
        {
            get { return _IsJj; }
            set { _IsJj = value; }
        }


        public HlHsExpRecall(HLItem element)
            : base(element)
        { }

        protected override void ReCall()
        {
            // Ident is restored only when the item has none (zero) and the saved value is
            // positive. An item that already has an Ident keeps it: an item with Ident 7 and a
            // saved 12 stays 7.
            if (Element.Ident == 0 && Ident > 0) { Element.Ident = Ident; }

            Element.JcSl = Sl;
            Element.Jss = Jss;
            Element.HsLogExp = HsLogExp;
            Element.HsXsExp = HsXsExp;
            Element.RgfXsExp = RgfXsExp;
            Element.HsAddExp = HsAddExp;
            Element.FbszjXsExp = FbszjXsExp;

            Element.YSSL = YSSL;
            Element.IsJj = IsJj;
            // Called after every field is written, so it sees the restored values rather than a
            // mix of old and new ones.
            Element.UpdateJe();

        }

        protected override void Store()
        {
            Ident = Element.Ident;
            IsJj = Element.IsJj;
            HsLogExp = Element.HsLogExp;
            HsXsExp = Element.HsXsExp;
            HsAddExp = Element.HsAddExp;
            RgfXsExp = Element.RgfXsExp;
            FbszjXsExp = Element.FbszjXsExp;

            Jss = Element.Jss;
            // The item's JcSl is saved under Sl, and ReCall writes it back to JcSl.
            Sl = Element.JcSl;
            YSSL = Element.YSSL;
        }



    }
}
