/*
 * Shows a main-material price table form built on a tree list. On load, the form adds two
 * purchaser choices to the type combo box, hooks its selection handler and draws the tree.
 * LoadData walks the project's catalogs, gathers the ZYCL price rows of every Dwgc and numbers
 * them in order. The tree's unbound column handler fills the column and picks node icons. The form
 * keeps the namesake-merger flag in the tree's Tag.
 */
using RaldaZa.QD2013.DAL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, 主要材料价格表.IZyclPriceView
    {
        #region 数据定义

        /// <summary>
        /// 绘制树列表时，使用相同的图标
        /// </summary>
        Dictionary<string, System.Drawing.Image> imgPool = null;

        #endregion

        private void NewZyClPriceTableFrom_Load(object sender, EventArgs e)
        {
            InitializeComponent();

            //初始化材料树类型
            cbxZycltype.Items.AddRange(new object[] { "建设单位采购材料", "施工企业采购材料" });
            // DropDownList limits the user to the two listed entries, with no free text.
            cbxZycltype.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxZycltype.SelectedIndexChanged += new EventHandler(cbxZycltype_SelectedIndexChanged);
            DrawTreeList();

        }



        #region 数据递增和加载
        /// <summary>
        /// 递增的加载项目中的工料机
        /// </summary>
        /// <param name="action">进度条委托</param>
        private void LoadData(Action<Model.GcCatalog> action)
        {
            List<ZYCL> zyPriceList = new List<ZYCL>();
            LoadData(CurrentPrj, (ca) =>
            {
                // A Dwgc gives its price rows; any other catalog passes each child to the action
                // instead.
                if (ca is Dwgc)
                {
                    zyPriceList.AddRange((ca as Dwgc).ZyclPriceTable.ToList());
                }
                else
                {
                    foreach (Model.GcCatalog child in ca.GetCatalogs())
                    {
                        action(child);
                    }
                }
            });
            int count = 0;

            // Each row's JFCLH gets its position as text, so three gathered rows become "1", "2"
            // and "3".
            zyPriceList.ForEach((i) => { count++; i.JFCLH = count.ToString(); });
        }
        #endregion

        #region 材料选择，单击行排序等代码



        private void pgtree_CustomUnboundColumnData_1(object sender, DevExpress.XtraTreeList.CustomColumnDataEventArgs e)
        {
            // The value is the root's child count minus one, so a root with 4 children shows 3.
            e.Value = e.Node.RootNode.Nodes.Count - 1;

            // Only a node not already using icon pair 0/1 is changed: Type_sort 1 gives 2/3, any
            // other value gives 4/5.
            if (e.Node.ImageIndex != 0 || e.Node.SelectImageIndex != 1)
            {
                if ((e.Node.Tag as Model.ZYCL).Type_sort == 1)
                {
                    e.Node.SelectImageIndex = 2;
                    e.Node.ImageIndex = 3;
                }
                else
                {
                    e.Node.SelectImageIndex = 4;
                    e.Node.ImageIndex = 5;
                }
            }


        }




        bool IZyclPriceView.AllowIgnoraNamesakeMerger
        {
            // A Tag that is null or not a bool reads as false.
            get { return (pgtree.Tag as bool?) == true; }
            set { pgtree.Tag = value; }
        }


        #endregion













    }
}
