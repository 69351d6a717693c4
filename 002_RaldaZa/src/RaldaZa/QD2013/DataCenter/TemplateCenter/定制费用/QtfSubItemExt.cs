/*
 * Plain data holder for one entry of the province setting file read by QtfSubItemsJssHelper.
 * LoadXml copies each element's MbId, Mc, Bl and Jss attributes into these four string properties.
 * GetJss then matches entries on MbId together with Bl and returns Jss.
 */
namespace RaldaZa.QD2013.DataCenter.TemplateCenter.定制费用
{
    public class QtfSubItemExt
    {
        private string _Mc;
        private string _Bl;
        private string _MbId;
        private string _Jss;

        public string Mc
        {
            get
            {
                return this._Mc;
            }
            set
            {
                this._Mc = value;
            }
        }

        public string Bl
        {
            get
            {
                return this._Bl;
            }
            set
            {
                this._Bl = value;
            }
        }

        public string MbId
        {
            get
            {
                return this._MbId;
            }
            set
            {
                this._MbId = value;
            }
        }

        public string Jss
        {
            get
            {
                return this._Jss;
            }
            set
            {
                this._Jss = value;
            }
        }
    }
}
