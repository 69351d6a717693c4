using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Busines;
using RaldaZa.Utility;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using RaldaZa.GCZJQD.Busines;
using DevExpress.XtraBars;
using RaldaZa.CommonDBClass;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QDBillNameSpace.SaveandOpenQDFiles;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        BusinesOverall bus;
       

        public DataSet data = new DataSet();
        public DataSet data1 = new DataSet();
        public DataSet data2 = new DataSet();

        public DataTable dt = new DataTable();
        public DataTable dt1 = new DataTable();
        public DataTable dt2 = new DataTable();
 
        public DataTable dts_ryhb = new DataTable();
        

        
        public DataSet dts_GcGLJ = new DataSet();
        public DataSet dss = new DataSet();
          

        public DataTable Dx_dt = new DataTable();//定额机械对应表
        public DataTable Db_dt = new DataTable();//定额机械对应表
        public DataTable Lb_dt = new DataTable();//临时

        DataTable dts1_mx = new DataTable();
        DataTable dts2_mx = new DataTable();//甲方供应材料用工详表
        DataTable dts0_mx = new DataTable();
        DataSet dts_mx = new DataSet();
        DataSet dts0 = new DataSet();
        DataSet dts1 = new DataSet();
        DataSet dts2 = new DataSet();
        DataSet dts3 = new DataSet();
        DataSet dts4 = new DataSet();
        DataSet dts5 = new DataSet();
        DataSet dts6 = new DataSet();


        public string fyname = "";//定额专业类别对应的费用模板xml表名
         
         

#if SECOND_COPY
        public BatchSetFee_YN()
        {
            this.InitializeComponent();
        }
#endif
        private SaveOrOpenFiles saveOrOpenFile;
        private void BatchSetFee_Load(object sender, EventArgs e)
        {
            saveOrOpenFile = new SaveOrOpenFiles();
            bus = new BusinesOverall();
            //初始化左边树
            initTree();

            //是否显示常用费用浏览窗口
            this.checkBox1.Checked = false;
            this.checkBoxLb2.Visible = false;

            //是否显示控制价左边的工料机
            this.漫游式工料机.Visible = false;
            // The grid is hidden and also shrunk to one pixel wide.
            this.漫游式工料机.Width = 1;

            #region
            //底部菜单按钮
            LinkLabel lb1 = new LinkLabel();
            App.ChangeFee.ChangeFeeBase Fay = new App.ChangeFee.ChangeFeeBase();
            //底部菜单按钮
            foreach (TabPage tp in this.tabControl1.TabPages)
            {
                // One link label is created per tab page from the page name, and the tab caption
                // is set to that same name.
                lb1 = this.CreateLb(tp.Name);
                tp.Text = tp.Name;
                this.panel2.Controls.Add(lb1);
                Fay = tp.Controls[0] as App.ChangeFee.ChangeFeeBase;
                // Each page's first control is read as a ChangeFeeBase, and its isShowLab flag
                // decides whether the page's label shows.
                lb1.Visible = Fay.isShowLab;
                //新建到端配置中去
                App.ChangeFee.ZY_ChnageFee_EditXml.Fy.AddBjOrKzjLb_ff(lb1.Name, saveOrOpenFile.DYName, saveOrOpenFile.BbName, saveOrOpenFile.BaoSName);
            }
            #endregion
            // 读取xml配置文件中【直接计算】费用模板且必须显示的栏目标签
         this.xml_ZJJS_FeiYongTitles = App.ChangeFee.ZY_ChnageFee_EditXml.Fy.GetQUeFeiItemByFeiYongTitle(App.ChangeFee.ZY_ChnageFee_EditXml.Fy.ZJJS_FeiYongTitle, "false");

            //默认第一个标签为当前标签
            this.dqBq = tpJAJG;//定义当前标签为[技安加固]

            //遍历选项卡中第一个的标签样式

            this.SaveAndOpenFiles1.ChangeStateCaption(0);

        }

        #region 初始化左边的树 .架构
        /// <summary>
        /// Description:初始化左边的树 .架构
        /// </summary>
        private void initTree()
        {
            this.treeList1.Width = 150;

            this.splitContainerControl2.SplitterPosition = 280;

            //重写屏幕尺寸
            this.baseInit(new System.Drawing.Size(1110, 700));
        }
        #endregion

        #region 点击进入对应的费用模板标签 .架构
        //进入技安加固钱费用计算
        private void tlGroupBox_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {

            // Only second-level nodes switch pages; a null node or a node at any other level is
            // ignored.
            TreeListNode nodeN = e.Node;
            if (nodeN == null) return;
            if (nodeN.Level != 1) return;

            // CurrentNode is updated only for leaves, so focusing a node with children keeps the
            // previous CurrentNode.
            if (!nodeN.HasChildren)
            {
                // 没有子节点
                this.CurrentNode = nodeN;
            }
            foreach (TabPage item in this.tabControl1.TabPages)
            {
                if (item.Name == nodeN.GetValue(codeColumn).ToString())
                {
                    // A node whose code equals the zj title selects tpJAJG instead of its own
                    // page.
                    if (item.Name == BillNameSpace.XmlTitleNames.zj)
                    {
                        this.tabControl1.SelectedTab = tpJAJG;
                    }
                    else
                    {
                        this.tabControl1.SelectedTab = item;
                    }

                    #region 遍历选项卡中第一个的标签样式


                    //遍历底部菜单按钮
                    foreach (Control item1 in this.panel2.Controls)
                    {
                        // A label stays visible only when its grandparent tab page has the same
                        // name as the node code, so only that page's links show.
                        if (item1 is Label)
                        {//判断是否所属这个选项卡的标签
                            TabPage d = item1.Parent.Parent as TabPage;
                            if (d == null) continue;
                            //判断当前选项卡页面
                            if (d.Name == nodeN.GetValue(codeColumn).ToString())
                            {
                                item1.Visible = true;
                            }
                            else
                            {
                                item1.Visible = false;
                            }
                        }
                    }
                    #endregion
                    // Only the first tab page whose name matches is handled.
                    break;
                }
                
            }

            //获取左边树二级节点下三级时进入相应的标签费用模板
            RJJFCalForm1.ShowTreeListFeiLb1(this.treeList1, tpJJ.Name, ryhbDetailReview1);
            //处理批量
            this.FeiBieChange(tpJJ);
            // Both tpJJ and tpLJJF are refreshed on every second-level focus change, whichever
            // page was selected, each shown first and then passed to FeiBieChange.
            RJJFCalForm1.ShowTreeListFeiLb1(this.treeList1, tpLJJF.Name, ryhbDetailReview1);
            //处理批量
            this.FeiBieChange(tpLJJF);
        }
        #endregion


        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="e"></param>
        void SetColor(CustomDrawNodeEventArgs<DevExpress.Utils.Drawing.StyleObjectInfoArgs> e)
        {
            //取得列标
            var columnCaption = this.treeList1.Columns[0].AppearanceHeader.ForeColor;
            // The caption is centred in column 0: x = left + (column width - text width) / 2, so a
            // 100 px column with 30 px of text starts at left + 35. y is centred on
            // BandPanelRowHeight using the row font height.
            e.Graphics.DrawString("序号", 
                e.Node.TreeList.Columns[0].AppearanceHeader.Font, 
                new SolidBrush(columnCaption),   
                new RectangleF(
                    e.Bounds.Left + (e.Node.TreeList.Columns[0].Width - e.Graphics.MeasureString("序号",
                        e.Node.TreeList.Columns[0].AppearanceHeader.Font, 
                        e.Node.TreeList.Columns[0].Width,
                        e.Node.TreeList.Columns[0].AppearanceHeader.GetStringFormat()).Width) / 2, 
                    e.Bounds.Top + (e.Node.TreeList.BandPanelRowHeight - e.Node.TreeList.Appearance.Row.Font.Height) / 2, 
                        e.Bounds.Width, 
                        e.Bounds.Height),
                        e.Node.TreeList.Columns[0].AppearanceHeader.GetStringFormat()
                );

            // Setting Handled stops the default drawing from painting over the custom text.
            e.Handled = true;

        }

        #region 基本信息
        private void getSysInfo()
        {

            this.BaseInit();//基类获取基本信息数据

 
        }
        #endregion
 

      
        #region 点击左边节点进入对应标签 .架构
        private void repositoryItemHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {

            DataRow drow = treeList1.GetDataRecordByNode(treeList1.FocusedNode) as DataRow;
            // Nothing happens when the focused node has no data row.
            if (drow == null) return;
            FormID = drow["EF_FormID"].ToString().Trim();
           
            //取费子页面加载
            if (this.ExistedFys(FormID) == false)
            {
                this.CreateFy(FormID);
            }


            //去掉当前小标签的样子
            if (this.currentpage != null)
            {
                // The previous page is hidden and cleared before the search, so at most one page
                // is visible; if no name matches, currentpage is still null when passed on.
                this.currentpage.Visible = false;
                this.currentpage = null;
            }

            //定义当前标签
            int Count = this.tabControl1.TabPages.Count;
            for (int i = 0; i < Count; i++)
            {
                if (FormID == ((TabPage)this.tabControl1.TabPages[i]).Name)
                {
                    this.currentpage = (TabPage)this.tabControl1.TabPages[i];//赋值当前标签
                    this.currentpage.Visible = true;//更改当前小标签为显示
                    break;
                }
            }

            //遍历定额类别
            BusinesOverall.FeiBieChange(this.currentpage);


        }

        #endregion

  

    }
}
