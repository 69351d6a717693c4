using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    // 设计换算窗口：各片所用的名称接到本窗口的字段与方法上
    public partial class SjHsForm
    {
        /// <summary>当前文档的工作空间</summary>
        private IDocumentWorkspace p86Z8zDRZdI => _workspace;

        /// <summary>当前的工作分项（决定列的排列与材料树的适用项）</summary>
        private string ChXZ7SxPa9N => _gzfx;

        /// <summary>材料类别树的各项（“分项$产品名,说明”）</summary>
        private List<string> lAqZ7sVrVcw => _hsLbs;

        /// <summary>选中的材料名称</summary>
        private string selectedMaterialName;

        /// <summary>换材料列的编辑器：弹出的材料表</summary>
        private RepositoryItemPopupContainerEdit KU8Z7bgDPn0 => repositoryItemPopupContainerEdit1;

        /// <summary>勾选列的编辑器</summary>
        private RepositoryItemCheckEdit oJ0Z76rIb35 => repositoryItemCheckEdit1;

        /// <summary>弹出的材料表</summary>
        private PopupContainerControl V7JZ7J4bOUd => popupContainerControl1;

        // SjHsCalcHelper 的四项：换算项目、换算配置、人材机库、工作分项
        private List<SjHsItem> hsWorkspace => sjHsItems ?? new List<SjHsItem>();

        private SjHsHelper hsDocument => loadedSjHsHelper;

        private DataCenter.DataCache.ClkCache hsProject => _clkCache;

        private string hsConfig => _gzfx;

        private bool aWDZ8xNG8a7(HLItem a) => 检查材料类别是否为材料(a);

        private bool gkkZ8qjtdMn(HLItem a) => 检查材料类别是否为设备(a);

        private bool NljZ8M2qVs5(HLItem a) => 检查材料类别是否为其他(a);

        private bool aFhZ8jfOj5d(XmItem xm) => CheckKindIsNotSbsj(xm);

        private void n3OZ81syEeT(SjHs sjHs) => ChangeCheckStatus(sjHs);

        private void xy8Z8oq72jl(List<SjHsMaterial> materials) => BindMaterials(materials);

        private bool fVFZ8lS8kj6(string bh) => IsCheckSameBm(bh);

        private bool juNZ8Dkg0M4(string bh) => CheckExistBm(bh);

        private static object WGvHA5TxWiYPUohKieLj(object material) => GetMaterialBh(material);

        private static int ac2f1dTAsP53Cr6nU5eU(string a, string b) => string.CompareOrdinal(a, b);

        /// <summary>读换算配置（Config 下的换算规则文件）与换算材料</summary>
        private void InitSjHsHelper()
        {
            LoadData();
            if (loadedSjHsHelper == null)
                loadedSjHsHelper = new SjHsHelper();
            if (materialHlBhs == null)
                materialHlBhs = new List<string>();
            if (machineHlBhs == null)
                machineHlBhs = new List<string>();
            _sjHsHelper = loadedSjHsHelper;
        }

        /// <summary>材料类别：配置中各换算项目的条件，列在材料树上</summary>
        private void InitHsLbs()
        {
            _hsLbs = _sjHsHelper.GetTjs().Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
            if (treeView1.Nodes.Count == 0)
                treeView1.Nodes.Add("全部");
            LoadTree();
        }

        /// <summary>确定时的两遍：先数选了换算的行，再保存</summary>
        private sealed class OkPasses
        {
            public SjHsForm owner;
            public int i;
            private bool saved;

            public void CountConvertedRow(TreeListNode node)
            {
                var hs = node.Tag as SjHs;
                if (hs == null)
                    return;
                if (hs.IsSbsj == true || hs.IsSbybsj == true || hs.IsXbsj == true || hs.IsXbsjQz == true || hs.IsXbsjFqz == true
                    || hs.IsXbsjSz == true || hs.IsGhybsj == true || hs.Xbsj != null || hs.Szmzs != null)
                    i++;
            }

            public void SaveOnce(TreeListNode node)
            {
                if (saved)
                    return;
                saved = true;
                owner.SaveHs();
            }
        }

        /// <summary>材料表的排序键：显示顺序</summary>
        private static class MaterialOrder
        {
            public static class SortKeys
            {
                public static int DisplayOrder(SjHsMaterial m) => m.Xssx;
            }
        }
    }
}
