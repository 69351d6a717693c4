/*
 * Constructs the material summary form, which serves as an IZyclPriceView: it builds its designer
 * controls, creates a ClHzHelper in the clHzHelper field, and then hands itself to a new
 * ZGJClTablePresenter.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Data.SQLite;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 显示工程量清单主材汇总表中的材料（这些材料包含暂估管材在内，名称、单位并没有改变、
    /// 工料机表中超过一行的材料不显示在这张表内，更确切的说，不显示 工料机标记>=100 的
    /// 材料。）
    /// </summary>
    public partial class ZGJClTableForm : BaseClExpansionForm, IZyclPriceView
    {
        #region Ctor
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ZGJClTableForm()
        {
            this.InitializeComponent();
            // The helper is set before the presenter is created.
            this.clHzHelper = new ClHzHelper();
            // The form keeps no field for this presenter; it only receives this form as its view.
            new ZGJClTablePresenter(this);
        }
        #endregion
    }
}
