using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    // The handlers LockingMaterialsForm.2.Designer.cs wires and the steps the form's pieces call.
    public partial class LockingMaterialsForm
    {
        // 锁定材料：本材料及其各条耗量记录
        private void LockMaterial(ClHzItem item)
        {
            item.HLed = true;
            item.HLRecList.ForEach(r => r.Locked = true);
        }

        // 各材料的勾选状态取其耗量记录是否都已锁定
        private void SetHLRecList(ClHzItem item)
        {
            item.HLed = item.HLRecList.Count > 0 && item.HLRecList.All(r => r.Locked);
        }

        private void ShowMessageBox(string text, string caption)
        {
            MessageBox.Show(this, text, caption);
        }

        // 按类别显示：各按钮的标题即其材料类别（cmu 的各类筛选）
        private void ShowBy(Action<cmu, ClHzItem> append)
        {
            var c = new cmu { ook = this, bandList = new List<ClHzItem>(), searchText = tbSearchText };
            gllist.Nodes.Clear();
            chz.ClHzList.ForEach(i => append(c, i));
            BandList = c.bandList;
            gllist.Refresh();
        }

        private string tbSearchText => searchText ?? "";

        // 全部
        private void groupButton1_Click(object sender, EventArgs e) => BtAll_Click(sender, e);

        // 类别与按钮标题相同的材料
        private void groupButton2_Click(object sender, EventArgs e)
        {
            string lb = groupButton2.Text;
            ShowBy((c, i) => { if (i.LB == lb) { gllist.AppendObject(null, i); c.bandList.Add(i); } });
        }

        private void groupButton3_Click(object sender, EventArgs e) => ShowBy((c, i) => c.AppendByCategoryList(i));

        private void groupButton4_Click(object sender, EventArgs e) => ShowBy((c, i) => c.AppendMachineShiftItem(i));

        private void groupButton5_Click(object sender, EventArgs e) => ShowBy((c, i) => c.AppendByCategory(i));

        private void groupButton6_Click(object sender, EventArgs e) => ShowBy((c, i) => c.AppendByOtherCategory(i));

        // 全选、全不选（列表中各材料连同其耗量记录）、展开、确定、取消
        private void bottomButton1_Click(object sender, EventArgs e) => SelectShown(true);

        private void bottomButton2_Click(object sender, EventArgs e) => SelectShown(false);

        private void SelectShown(bool selected)
        {
            foreach (TreeListNode node in gllist.Nodes)
            {
                ClHzItem item = node.Tag as ClHzItem;
                if (item == null)
                    continue;
                item.HLed = selected;
                item.HLRecList.ForEach(a => a.Locked = selected);
            }
            gllist.Refresh();
        }

        private void bottomButton3_Click(object sender, EventArgs e) => ExpandAll_Click(sender, e);

        private void bottomButton4_Click(object sender, EventArgs e) => BtOk_Click(sender, e);

        private void bottomButton5_Click(object sender, EventArgs e) => BtCancel_Click(sender, e);

        // 勾选框改动即写回材料（经 OnSetNodeValue）
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            gllist.PostEditor();
        }

        private sealed partial class cmu
        {
            public LockingMaterialsForm ook;
            public List<ClHzItem> bandList;
            public string searchText;
        }
    }
}
