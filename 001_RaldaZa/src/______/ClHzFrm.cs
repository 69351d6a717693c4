using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.UIControl;
using System.Net;
using System.IO;



using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Web;
using RaldaZa.QD2013.Model.工具类;

namespace 材料汇总扩展
{
    public partial class ClHzFrm : BaseClhzExpansionView, IBaseClhzFormExpansion
    {

        readonly cxTreeList tree; //树形结构

     

        List<XXJMaterialData> m_ListMater = new List<XXJMaterialData>(); //存储树状结构数据

        TreeNode lastPressedNode;

  

        List<Areas> aresList = new List<Areas>();

        /// <summary>
        /// 材料品牌匹配条目
        /// </summary>
        Dictionary<string, string> MaterBrand = new Dictionary<string, string>();

        private List<XQ_XXJ> m_ListCBType;

#if SECOND_COPY
        private IContainer components;
#endif
        private Panel panel1;
        private Panel panel2;
        private cxSplitter splitter1;
        private Panel panel3;
        private Panel panel4;
        private TreeView tvMaterType;
        private Panel panel5;
        private TextBox txtSearch;
        private Button btnSearch;
        private Panel panel6;
        private Panel panel7;
        private Button button1;
        private Button button2;
        private ComboBox cbMaterType;
        private Label label1;
#if SECOND_COPY
        private ContextMenuStrip contextMenuStrip1;
#endif
        private ToolStripMenuItem toolStripMenuItem1;
#if SECOND_COPY
        public cxTreeList tlMain;
#endif
        private TreeListColumn tlcNumber;
        private TreeListColumn tlcMatName;
        private TreeListColumn tlcSpec;
        private TreeListColumn tlcParameter;
        private TreeListColumn tlcNetwork;
        private TreeListColumn tlcCore;
        private TreeListColumn tlcBronze;
        private TreeListColumn tlcMaterial;
        private TreeListColumn tlcSpare;
        private TreeListColumn tlcExplain;
        private TreeListColumn tlcBrand;
        private TreeListColumn tlcArea;
        private TreeListColumn tlcQuantity;
        private TreeListColumn tlcRemark;

        public ClHzFrm()
        {
            InitializeComponent();
            InitializeTypeControls();

            

            //树型结构
            tree = tlMain;

            MaterTypeComboBaxRequest();

            TreeListSetting();
        }

        /// <summary>
        /// 树形列表设置
        /// </summary>
        private void TreeListSetting()
        {
            tlMain.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(TreeGetNodeValue);
            tlMain.OptionsBehavior.ReadOnly = true;
        }

        /// <summary>
        /// 操作的树形列表
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                return tree;
            }
        }

        /// <summary>
        /// 取值函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                return;
            }
            if (!(e.Node.Tag is XXJMaterialData))
            {
                return;
            }
            var ncol = e.Column;
            if (ncol == null)
            {
                return;
            }
            var mate = (XXJMaterialData)e.Node.Tag;
            string colFieldName = ncol.FieldName;

            switch (colFieldName)
            {
                case RepeartMaterialTNWCol.explain://说明
                    {
                        e.SetValue(mate.explain);
                        break;
                    }
                case RepeartMaterialTNWCol.matName://材名称
                    {
                        e.SetValue(mate.matName);
                        break;
                    }
                case RepeartMaterialTNWCol.number://编号
                    {
                        e.SetValue(mate.number);
                        break;
                    }
                case RepeartMaterialTNWCol.spec://规格
                    {
                        e.SetValue(mate.spec);
                        break;
                    }
                case RepeartMaterialTNWCol.parameter://参数
                    {
                        e.SetValue(mate.parameter);
                        break;
                    }

                case RepeartMaterialTNWCol.network:
                    {
                        e.SetValue(mate.network);
                        break;
                    }
                case RepeartMaterialTNWCol.core:
                    {
                        e.SetValue(mate.core);
                        break;
                    }
                case RepeartMaterialTNWCol.bronze:
                    {
                        e.SetValue(mate.bronze);
                        break;
                    }
                case RepeartMaterialTNWCol.material:
                    {
                        e.SetValue(mate.material);
                        break;
                    }
                case RepeartMaterialTNWCol.spare:
                    {
                        e.SetValue(mate.spare);
                        break;
                    }
                case RepeartMaterialTNWCol.quantity://数量
                    {
                        e.SetValue(mate.quantity);
                        break;
                    }
                case RepeartMaterialTNWCol.brand://品牌
                    {
                        MaterBrand = 材料品牌匹配帮助者.GetBrand();
                        string brand = string.Empty;
                        string number = mate.number;
                        if (number != null && number.Length >= 10)
                        {
                            MaterBrand.TryGetValue(number.Substring(6, 4), out brand);
                        }
                        if (brand == null)
                        {
                            return;
                        }
                        e.SetValue(brand);
                        break;
                    }
                case RepeartMaterialTNWCol.area://地区
                    {
                        var area = aresList.Find(a => a.Bm == mate.number);
                        if (area == null)
                        {
                            return;
                        }
                        e.SetValue(area.Name);
                        break;
                    }
                
                default:
                    break;
            }
        }

        /// <summary>
        /// 绑定操作
        /// </summary>
        public override void BandActions()
        {

            BandControls(contextMenuStrip1.Items);
        }

        #region 窗体方法


        /// <summary>
        /// 切换材料类型
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void cbMaterType_SelectedIndexChanged(object obj, EventArgs e)
        {
            int a = cbMaterType.SelectedIndex;
            if (a != -1)
            {
                var targetData = GetCloudData()[cbMaterType.SelectedIndex];
                LoadMaterTypeTree(targetData);
            }
        }

        /// <summary>
        /// 查询个人设置类型
        /// </summary>
        private void MaterTypeComboBaxRequest()
        {
            SetCloudData(GetCloudTypes(XXJLoginedInfos.Xxj_Token));
            cbMaterType.Items.Clear();
            if (GetCloudData() != null)
            {
                foreach (var item in GetCloudData())
                {
                    cbMaterType.Items.Add(item.StoreType);
                }
            }
        }

        /// <summary>
        /// 获取云端的材料类型
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private List<XQ_XXJ> GetCloudTypes(string code)
        {
            var types = new List<XQ_XXJ>();
            if (string.IsNullOrEmpty(code))
            {
                return types;
            }
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/TYPE_LIST_PATH", XXJLoginedInfos.ObtainData_Address));
                webRequest.Method = "GET";
                webRequest.Headers.Add("x-requested-with", string.Format("{0}", code));
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                string result = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
                webResponse.Close();
                types = JsonHelperCommnon.Deserialize<List<XQ_XXJ>>(result);
                return types;
            }
            catch (Exception)
            {
                return types;
            }
        }

        /// <summary>
        /// 加载选定类型的材料树
        /// </summary>
        /// <param name="typeData"></param>
        private void LoadMaterTypeTree(XQ_XXJ typeData)
        {
            tvMaterType.Nodes.Clear();
            if (typeData == null)
            {
                return;
            }
            var treeDatas = JsonHelperCommnon.Deserialize<List<XQ_XXJ_ML>>(specMatchedMaterialsAreAcquired(XXJLoginedInfos.Xxj_Token, typeData.TypeCode));
            FillTypeTree(treeDatas);
            if (tvMaterType.Nodes.Count > 0)
            {
                SelectTypeNode((TreeNode)tvMaterType.Nodes[0]);
            }
        }

        /// <summary>
        /// 获取匹配编码的材料
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private string specMatchedMaterialsAreAcquired(string name, string type)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(type))
            {
                return string.Empty;
            }

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/Public/GetWZJExt?authCode={1}", XXJLoginedInfos.ObtainData_Address, type));
            webRequest.Method = "GET";
            webRequest.Headers.Add("x-requested-with", string.Format(@"{0}", name));
            return new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()).ReadToEnd();
        }

        /// <summary>
        /// 更新树形列表
        /// </summary>
        public void ReFrRefreshTreeList()
        {
            if (ParentView != null && ParentView.tlMain != null)
            {
                ParentView.tlMain.RefreshDataSource();
            }
            RefreshView(true);
        }
        #endregion
    }
}
