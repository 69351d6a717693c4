/*
 * A Windows Forms dialog that shows a document's report items and catalogs in a checkable tree and
 * sets up the controls for Excel, PDF or print output. The constructor stores its inputs, fills
 * the group combo box and then builds the tree. Which group is selected in that combo box decides
 * which report items appear. Cell values and check writes go through the tree's GetNodeValue and
 * SetNodeValue hooks. Checking or unchecking a node keeps checkedNames, a list of report names, in
 * step and then passes the node's children to one of two handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Report.GenerateData;
using DevExpress.Utils.Extensions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.UIControl;

namespace RaldaZa.QD2013.Report.FastReport1
{
	public partial class MultiOutFrm : System.Windows.Forms.Form
	{
		private readonly IDocumentWorkspace documentWorkspace;
		private readonly ReportScheme reportScheme;
		private readonly Func<WaitDialogChanger, GcCatalog, FastReport.Report, bool> getData;
		private FastReport.Report report1;
		/// <summary>添加公共参数</summary>
		private readonly Action<FastReport.Report, GcCatalog> addPublicParameters;
		/// <summary>
		/// Filter entries searched by level in LoadTreeNodes; a null list is treated the same as a
		/// list with no matching entry.
		/// </summary>
		private readonly List<ReportFilterItem> xmlFilters;
		private Dictionary<long, string> localExpDictionary;
		private readonly string reportFileName;
		private Dictionary<string, int> _tlFilterInfo;
		/// <summary>
		/// Names of checked report items, kept free of duplicates by SetNodeState; LoadTreeNodes
		/// never clears it, so names survive when the tree is rebuilt.
		/// </summary>
		private List<string> checkedNames = new List<string>();
		private string currentName;
		private FastReport.Report tempReport;
		private IReportBinder exportHelper;
		private FastReport.Report lastReport;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// These read-only properties alias designer controls, so each returns the same instance as
		/// the control it names, for example btnOutput is btnExport.
		/// </summary>
		private System.Windows.Forms.Button btnOutput => btnExport;
		public RaldaZa.UIControl.cxTreeListPlus tlMain;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colCheck => colIsEMark;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEdit => repCheckEdit;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName => colPropName;
		private System.Windows.Forms.ComboBox cboGroupFilter => cboSource;
		private System.Windows.Forms.Label lblGroup => lblTip;
		private System.Windows.Forms.RadioButton rbOption1 => rbValue;
		private System.Windows.Forms.RadioButton rbOption2 => rbText;
		private System.Windows.Forms.RadioButton rbOption3 => rbAll;
		private System.Windows.Forms.ComboBox comboCheckAll => cboEmpty;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnOk => btnSelectParent;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSetting => btnInvert;
		private System.Windows.Forms.CheckBox checbox_Export => chkExportChecked;
		private System.Windows.Forms.CheckBox cmbPreview => chkSplitFile;
		private System.Windows.Forms.ComboBox cboSelectTemplate => cboFormat;
		private System.Windows.Forms.Button btnPrint => btnSelectChild;
		private System.Windows.Forms.ComboBox cboOutFilter => cboCompare;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		/// <summary> 输出类型. </summary>
		public OutPutType Type { get; set; }
		/// <summary> 报表样式. </summary>
		public string ReportStyles { get; internal set; }
		/// <summary> 打印设置. </summary>
		public PrintSetup PrintSetup { get; set; }
		
		public MultiOutFrm(IDocumentWorkspace workspace, ReportScheme xmlResource, Func<WaitDialogChanger, GcCatalog, FastReport.Report, bool> buildData, FastReport.Report report1,
            Action<FastReport.Report, GcCatalog> addPublicParameters,
            List<ReportFilterItem> xmlFilters, OutPutType type,
            Dictionary<long, string> dbDictionary,string reportFileName)
		{
			// Fields are assigned before InitializeComponent because the two loaders that follow
			// read reportScheme, xmlFilters and documentWorkspace.
			this.Type = type;
			this.documentWorkspace = workspace;
			this.reportScheme = xmlResource;
			this.getData = buildData;
			this.report1 = report1;
            this.addPublicParameters = addPublicParameters;
			this.xmlFilters = xmlFilters;
            this.localExpDictionary = dbDictionary;
            this.reportFileName = reportFileName;

			InitializeComponent();
			// The group combo must be filled first, since LoadTreeNodes takes its report items
			// from the combo's selected group.
			OnComboGroup_FromLocalFilter();
			LoadTreeNodes();

            cboOutFilter.SelectedIndex = 0;
			// Each output type sets its own visibility: Excel hides preview, template and compare
			// and shows the export button; PDF shows and checks preview; Print shows the print
			// button and compare combo and hides export. Any other type keeps the designer
			// defaults.
			if (Type == OutPutType.Excel)
			{
				cmbPreview.Visible = false;
                cboSelectTemplate.Visible = false;
                this.btnPrint.Visible = false;
			    this.btnOutput.Visible = true;
				cmbPreview.Checked = false;
                cboOutFilter.Visible = false;
                checbox_Export.Checked = false;
			}
			else if (Type == OutPutType.Pdf)
			{
				cmbPreview.Visible = true;
                cboSelectTemplate.Visible = true;
                this.btnPrint.Visible = false;
                this.btnOutput.Visible = true;
				cmbPreview.Checked = true;
                cboOutFilter.Visible = false;
			}
            else if(Type == OutPutType.Print)
            {
                cmbPreview.Visible = false;
                cboSelectTemplate.Visible = false;
                cmbPreview.Checked = false;
                this.btnPrint.Visible = true;
                this.btnOutput.Visible = false;
                cboOutFilter.Visible = true;
                checbox_Export.Checked = false;

            }

            // This is set after the type branches regardless of the type, and it needs at least
            // three items in the combo box.
            this.comboCheckAll.SelectedIndex = 2;
        }

		/// <summary>初始化报表分组下拉框</summary>
		private void OnComboGroup_FromLocalFilter()
		{
			ReportGroup rg;
			List<ReportGroup> groups;

			// Only the scheme's first group is looked at; its sub-groups become the combo entries,
			// and with no first group that step is skipped but the remaining setup still runs.
			if ((rg = reportScheme.Groups.FirstOrDefault()) != null)
			{
				groups = rg.Groups;
			}
			else
			{
				groups = null;
			}

			if (groups != null)
			{
				RpPN2mneCsjfYsP5DMgd(cboGroupFilter, groups);
			}

			Lbi23Jned3TC5MvKrAe1(cboGroupFilter, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
			lxh592neX1rTqJT18I3f(cboGroupFilter, 0);

			// When the selected item is not a ReportGroup, selectedValue stays null and null is
			// what gets passed on.
			ReportGroup selectedGroup = iwQd3Unet1OML4XNlBqY(cboGroupFilter) as ReportGroup;
			object selectedValue = null;
			if (selectedGroup != null)
			{
				selectedValue = g3CvpxneU4g9snGubOHa(selectedGroup);
			}
			GVIlgkne9Wyd1Bd9jqo5(cboGroupFilter, selectedValue);
		}

		/// <summary>加载树节点</summary>
		private void LoadTreeNodes()
		{
			// The state object carries the owner, the document root node, the group items and
			// three filter lists into the AppendDocumentItem and AppendSingleProject callbacks.
			var state = new MultiOutFrm.LoadTreeNodesState();
			state.owner = this;
			IBp3NSneiHYe1jPfxEon(TkuhncnenkADrDrjDbcL(tlMain));
			// The call's result is cast to TreeListNode and kept as the document node.
			state.documentNode = (TreeListNode)WyYQL4nekxctIMr1Aqyf(tlMain, null, Md01aineBi1R0fGmer7S(documentWorkspace));
			// When no ReportGroup is selected, items is null and no document items are appended.
			state.items = (iwQd3Unet1OML4XNlBqY(cboGroupFilter) as ReportGroup)?.Items;
			// Each level takes the Reports of the first matching filter; a null filter list or no
			// match gives an empty list, so the callbacks never receive null.
			state.documentReportFilters = xmlFilters?.Find(MultiOutFrm.FilterLevel.Instance.IsProjectFilter)?.Reports ?? new List<Report>();
			state.dxgcReportFilters = xmlFilters?.Find(MultiOutFrm.FilterLevel.Instance.IsSingleProjectFilter)?.Reports ?? new List<Report>();
			state.dwgcReportFilters = xmlFilters?.Find(MultiOutFrm.FilterLevel.Instance.IsUnitProjectFilter)?.Reports ?? new List<Report>();

			List<ReportItem> items = state.items;
			if (items != null)
			{
				items.ForEach(state.AppendDocumentItem);
			}

			((GcCatalog)Md01aineBi1R0fGmer7S(documentWorkspace)).ForEachCatalogs<Dxgc>(state.AppendSingleProject, false, false);
			O4UEm0neeM0S5j4I9fC9(tlMain);
			// The handlers are assigned, not added with +=, so rebuilding the tree on each group
			// change replaces them instead of stacking duplicates.
			tlMain.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(tlMain_GetNodeValue);
			tlMain.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(tlMain_SetNodeValue);
		}

		/// <summary>取节点的显示值</summary>
        private void tlMain_GetNodeValue(object a, GetNodeValueEventArgs b)
		{
			if (uY22ibnexUlTeGv1o6dY(b) == null || mM4pT8ne5qR6IrWS3SR4(uY22ibnexUlTeGv1o6dY(b)) == null)
			{
				return;
			}

			if (gOXIqPneAql0Vpb8yN82(b) == null)
			{
				return;
			}

	        var Column = (TreeListColumn)gOXIqPneAql0Vpb8yN82(b);
			// The Element test is checked first, so a tag that is both an Element and a ReportItem
			// takes the first branch.
			Element element = b.NodeTagAs<Element>();
			ReportItem reportItem = b.NodeTagAs<ReportItem>();

			if (element != null)
			{
				var fieldName = (string)smbuV9neh2OpjWK2K7v1(Column);
				// Only the column whose field name matches this constant gets a value; in this
				// branch a value is set only when the tag is also a GcCatalog.
				if (!rbnMVCney8Hkr8Tvs1sc(fieldName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)))
				{
					return;
				}

				GcCatalog catalog = b.NodeTagAs<GcCatalog>();
				if (catalog != null)
				{
					qyQyVdneIPPd3eREiLQ6(b, DVsCHqnesQ3NnZvBSQbT(catalog));
				}
			}
			else if (reportItem != null)
			{
				var fieldName = (string)smbuV9neh2OpjWK2K7v1(Column);
				if (!rbnMVCney8Hkr8Tvs1sc(fieldName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)))
				{
					return;
				}

				qyQyVdneIPPd3eREiLQ6(b, r8WRZWneZQnueXGjBJZX(reportItem));
			}
			else if (rbnMVCney8Hkr8Tvs1sc(smbuV9neh2OpjWK2K7v1(Column), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(414962)))
			{
				qyQyVdneIPPd3eREiLQ6(b, dYc5pEneQGlyUNLjMr7L(uY22ibnexUlTeGv1o6dY(b)));
			}
		}

		/// <summary>写入节点的勾选值</summary>
		private void tlMain_SetNodeValue(object a, SetNodeValueEventArgs b)
		{
			if (uY22ibnexUlTeGv1o6dY(b) == null || gOXIqPneAql0Vpb8yN82(b) == null)
			{
				return;
			}

			var fieldName = (string)smbuV9neh2OpjWK2K7v1(gOXIqPneAql0Vpb8yN82(b));
			// Only the column matched here is written back; the new value is unboxed to bool, so a
			// non-bool value throws InvalidCastException.
			if (rbnMVCney8Hkr8Tvs1sc(fieldName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(414962)))
			{
				TRQi6FneaE7Lff3mffHy(uY22ibnexUlTeGv1o6dY(b), (bool)a225LIneLSohdFRb8iic(b));
			}
		}

		private void cboGroupFilter_SelectedIndexChanged(object a, EventArgs b)
		{
			// The whole tree is rebuilt on every group change, while checkedNames is kept as it
			// is.
			LoadTreeNodes();
		}

        /// <summary>
        /// 取得已勾选子节点的Tag值
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private List<ReportItem> GetTagInfoByNode(TreeListNode node)
        {
            // Only direct children are examined, not deeper levels, and a child counts only if it
            // is checked and tagged with a ReportItem.
            List<ReportItem> returnMsg = new List<ReportItem>();
            if (node.Nodes == null)
            {
                return returnMsg;
            }

            foreach (TreeListNode childNode in node.Nodes)
            {
                if (childNode.Checked)
                {
                    if (childNode.Tag is ReportItem)
                    {
                        returnMsg.Add(childNode.Tag as ReportItem);
                    }
                }
            }

            return returnMsg;
        }

		private void SaveDocumentSettings()
		{
			object document = documentWorkspace != null ? Md01aineBi1R0fGmer7S(documentWorkspace) : null;
			if (document != null && !PAujK1neOMKaQMbtDLy4(Md01aineBi1R0fGmer7S(documentWorkspace)))
			{
				oBJfDdnev72YeWy4AaA1(coc0g1ne44ChPvG3BM1L(documentWorkspace), false);
			}

			// Any exception thrown by the call chain below is handed to CugJgjnefxn51EVNxrZY
			// instead of propagating out of this method.
			try
			{
				object documentObj = documentWorkspace != null ? Md01aineBi1R0fGmer7S(documentWorkspace) : null;
				if (documentObj != null)
				{
					l5xL8nne0JFhH2LKOkff(T89r1qnep3aUjHqdGpm5(LTJb05neSg1Aoer26Koe(documentObj)));
				}
			}
			catch (Exception e)
			{
				CugJgjnefxn51EVNxrZY(e);
			}
		}

		/// <summary>勾选节点后处理子节点</summary>
		private void tlMain_AfterCheckNode(object a, NodeEventArgs b)
		{
			TreeListNode node = (TreeListNode)y0ocCfnegZ7Z41x0UKMv(b);
			// checkedNames is updated before the children are processed; the check state is read
			// again on the next line for the branch.
			SetNodeState(node, dYc5pEneQGlyUNLjMr7L(y0ocCfnegZ7Z41x0UKMv(b)));
			bool isCheck = dYc5pEneQGlyUNLjMr7L(y0ocCfnegZ7Z41x0UKMv(b));

			// Children are passed to Q0ksJgpSpiT when the node is checked and to xvTsJuKnaDa when
			// it is unchecked, but only when this test on the node passes.
			if (ijZno1neD3fv9RXGqRwh(node))
			{
				if (isCheck)
				{
					UtilsExtensions.ForEach((IEnumerable<TreeListNode>)qbWvfanewZ1F0gddpBb4(node), Q0ksJgpSpiT);
				}
				else
				{
					UtilsExtensions.ForEach((IEnumerable<TreeListNode>)qbWvfanewZ1F0gddpBb4(node), xvTsJuKnaDa);
				}
			}

			// Called last, after the node and its children have been handled.
			aWiH8KneVhCrHjGwpdIn(tlMain, node);
		}

		/// <summary>设置树节点状态 </summary>
		private void SetNodeState(TreeListNode node, bool isCheck)
		{
            object nameValue = null;
            ReportItem item = node.DataAs<ReportItem>();
            if (item != null)
            {
                nameValue = YCACSmneRQOh2uuDRART(item);
            }
            // Nodes without ReportItem data all map to "", so they share one entry: checking two
            // catalog nodes adds "" once, and unchecking either of them removes it.
            if (nameValue == null)
            {
                nameValue = "";
            }
            string name = (string)nameValue;

            if (isCheck)
            {
                // These Contains checks keep the list duplicate-free, so Remove never leaves a
                // second copy behind.
                if (checkedNames.Contains(name))
                {
                    return;
                }
                //添加
                checkedNames.Add(name);
            }
            else
            {
                if (!checkedNames.Contains(name))
                {
                    return;
                }
                //移除
                checkedNames.Remove(name);
            }
        }

	}
}
