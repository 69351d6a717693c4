using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价.右键菜单窗体
{
    /// <summary>清单特征与定额名称互转的命令名</summary>
    public sealed class ActionName
    {
        public static readonly ActionName QdtzConvertToDemc = new ActionName("清单特征转为定额名称");
        public static readonly ActionName DemcConvertToQdtz = new ActionName("定额名称转为清单特征");
        public static readonly ActionName 定额项目转为项目特征 = new ActionName("定额项目转为项目特征");
        public static readonly ActionName 工作特征以列表方式形式 = new ActionName("工作特征以列表方式形式");

        private readonly string name;

        private ActionName(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;

        public static implicit operator string(ActionName a) => a?.name;
    }

    /// <summary>选要互转的清单：勾选范围，确定后 SelectElements 给出范围内的清单项</summary>
    public class DeMcQdTzCommonForm : 重套窗体
    {
        private readonly CheckBox chkRemoveZeroDe = new CheckBox { Text = "不转工程量为零的定额", AutoSize = true };

        public DeMcQdTzCommonForm()
        {
            pnlButtons.Controls.Add(chkRemoveZeroDe);
        }

        public ActionName Action { get; private set; }

        public bool RemoveZeroDe => chkRemoveZeroDe.Checked;

        public void Init(ActionName action)
        {
            Action = action;
            Text = action;
            chkRemoveZeroDe.Visible = action == ActionName.DemcConvertToQdtz;
            Init();
        }

        public new List<XmItem> SelectElements => base.SelectElements.OfType<XmItem>().Where(x => x.IsQdx()).ToList();
    }
}
