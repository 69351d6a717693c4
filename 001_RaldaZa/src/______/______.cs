/*
 * Gives the host framework its view expansions for this module: a single 总承包服务费插件 is created once,
 * when the class is first used, and the same array holding it is handed out on every request.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QdViewShare.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Word;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FastReport;


namespace 总承包服务费
{
    public class 项目内插件 : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IQtFyViewExpansion>
    {
        #region IExpansionFactory<IQtFyViewExpansion> Members

        /// <summary>
        /// Static and readonly, so every factory instance and every call share this one-element
        /// array and its one plugin object.
        /// </summary>
        private static readonly RaldaZa.QD2013.IQtFyViewExpansion[] _Expansions = new RaldaZa.QD2013.IQtFyViewExpansion[] { new 总承包服务费插件() };

        #endregion

        #region IExpansionFactory<IQtFyViewExpansion> Members


        public RaldaZa.QD2013.IQtFyViewExpansion[] GetExpansionInstances()
        {
            // Returns the shared array itself, not a copy, so a caller that replaces an element
            // changes what later callers get.
            return _Expansions;
        }

        #endregion
    }
}
