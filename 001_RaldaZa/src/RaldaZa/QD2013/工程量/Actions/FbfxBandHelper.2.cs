/*
 * Adds helper calls for the bill-quantity view: two forward recalculation requests to the view's
 * TopXm, and one reads the element's catalog ration name and cleans it.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.Concretes;
using RaldaZa.QD2013.工程量.DataModel;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.GClibrary;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class FbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {

 

        //计算目录
        public void CalcCatalog()
        {
            // Both checks are needed, otherwise nothing is recalculated.
            if (View != null && View.TopXm != null)
            {
                View.ReCalcCatalog();
            }
        }
        //获取分部名称
        public string GetRationName()
        {
            string Name = (string)Element.CatalogRationName;
            // Each character in Cstr_ConstraintCatalog is replaced by a space, one pass per
            // character, so the name keeps its length.
            Name = GlobConstant.Cstr_ConstraintCatalog.Aggregate(Name, (current, c) => current.Replace(c, ' '));//将非法字符全部替换掉
            return Name;
        }

        public void CalcTopXm()
        {          
            if (View != null)
            {
                // Only View is checked before TopXm is used.
                View.TopXm.ReCalcCatalogNameToFbGcl();

            }
        }

    }
}
