/*
 * Declares one private colour field on this partial form class, starting as silver.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Formula;
using NPOI.POIFS.Crypt;


namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm
    {
        /// <summary>
        /// Not readonly, so code in any part of this partial class can reassign it after
        /// construction.
        /// </summary>
        private Color HeaderColor = Color.Silver;
    }
}
