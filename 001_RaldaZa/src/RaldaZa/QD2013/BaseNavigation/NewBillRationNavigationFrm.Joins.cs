using System;
using System.Data;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm
    {
        /// <summary>当前清单所对应的清单编号（定额取自它的工作内容）</summary>
        private string currentListingId;
        /// <summary>大于 0 时正在代码里改当前编号或载入定额，变更事件不再重载</summary>
        private int codeUpdateDepth;
        /// <summary>定额库的章节目录</summary>
        private DataTable rationCatalogTable;
        /// <summary>专业下拉框已填好</summary>
        private bool keepSpecialtyList;
        /// <summary>项目特征窗体所用的清单编码</summary>
        private string batchListing;

        /// <summary>选了另一个专业时通知（Init 里接到工作区的 SpecialtyNameChange）</summary>
        public EventHandler<EventArgs<string>> OnChangeSpecialtyNameHandler;

        /// <summary>“设备”一页是某类文件唯一显示的明细页</summary>
        private bool IsDefaultTabPage(TabPage page)
        {
            return page == tabPageRationEquipment;
        }

        /// <summary>清单的工程量变了：其下定额待重算</summary>
        private void OnParentQuantityChanged(XmItem child)
        {
            child.SetCalced(false, true);
        }

        /// <summary>清单的数值变了：其下定额待重算</summary>
        private void OnParentValueChanged(XmItem child)
        {
            child.SetCalced(false, true);
        }

        /// <summary>已选项目树上“项目特征”列以多行文字编辑</summary>
        private void initGridCombox()
        {
            treeListColumn21.ColumnEdit = repositoryItemMemoEdit2;
        }

        /// <summary>已选项目树上“单位”列以文字编辑</summary>
        private void initGridComboxForUnit()
        {
            treeListColumn19.ColumnEdit = repositoryItemTextEdit2;
        }
    }
}
