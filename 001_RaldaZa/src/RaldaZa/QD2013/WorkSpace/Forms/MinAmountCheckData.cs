using System;
using System.Xml.Linq;
using RaldaZa.Framework.Core.Parsers;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 附表属性文件（Default\base\DefaultAttributeData.xml，随程序在其目录下）及其中的名称
    /// </summary>
    public static class CoreConstant
    {
        // 程序目录（附表属性文件所在的根）
        public static readonly string YYQDFilePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;

        public const string ATTRIBUTE_PANEL_OCCASION = "ATTRIBUTE_PANEL_OCCASION";
        public const string ATTRIBUTE_PANEL_XPATH_END = "ATTRIBUTE_PANEL_XPATH_END";
        public const string ATTRIBUTE_PANEL_SCHEME_XPATH = "ATTRIBUTE_PANEL_SCHEME_XPATH";
        public const string ATTRIBUTE_PANEL_SCHEME = "ATTRIBUTE_PANEL_SCHEME";
        public const string ATTRIBUTE_PANEL_CODE = "ATTRIBUTE_PANEL_CODE";
        public const string ATTRIBUTE_PANEL_NAME = "ATTRIBUTE_PANEL_NAME";
        public const string ATTRIBUTE_PANEL_UNIT = "ATTRIBUTE_PANEL_UNIT";
        public const string ATTRIBUTE_PANEL_TYPE = "ATTRIBUTE_PANEL_TYPE";
        public const string 挖土项目 = "挖土项目";
    }

    /// <summary>
    /// 成规库：按编码取检查项
    /// </summary>
    public static class ChengGuiKu
    {
        public static GkItemTag GetGkItemByCode(string code)
        {
            return new GkItemTag { Code = code, Xh = code };
        }
    }

    /// <summary>
    /// 工程概况项的计算：交给工作区的工程计算器重算工程
    /// </summary>
    public class ComputeManager
    {
        private readonly IDocumentWorkspace workspace;

        public ComputeManager(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
        }

        public void CalcGcgkItem(bool force)
        {
            if (workspace.Calcer != null)
                workspace.Calcer.CalcProject(force);
        }
    }

    public static class ExceptionExtension
    {
        // 异常带上出错的文件
        public static Exception AddFile(this Exception e, string file)
        {
            e.Data["File"] = file;
            return e;
        }
    }

    public partial class MinAmountCheckForm
    {
        private int nodeIndex;

        // 单位工程页在第一次切到时才建
        void vutLpC3saZ7() => InitDwgcPage();

        // 附表序号的末位：逐项递增
        int nodeCount(GkItemTag tag) => ++nodeIndex;

        // 导出：两页的检查结果按行写成逗号分隔的文本
        private void btnExport_Click(object sender, EventArgs e)
        {
            using (var dlg = new System.Windows.Forms.SaveFileDialog { Filter = "*.csv|*.csv" })
            {
                if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;
                var lines = new System.Collections.Generic.List<string>();
                foreach (RaldaZa.UIControl.cxTreeList tree in new[] { tlMinAmountCheckForGc, tlMinAmountCheckForDwgc })
                    ExportNodes(tree.Nodes, lines);
                System.IO.File.WriteAllLines(dlg.FileName, lines);
            }
        }

        private static void ExportNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes, System.Collections.Generic.List<string> lines)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                GkItemTag tag = node.Tag as GkItemTag;
                if (tag != null)
                    lines.Add(string.Join(",", tag.Xh, tag.Mc, tag.MinJe, tag.Je, tag.MaxJe, tag.Result));
                ExportNodes(node.Nodes, lines);
            }
        }

        // 属性中的计算式：原文及其值
        static FormulaString GetValueFla(XAttribute attr)
        {
            if (attr == null || string.IsNullOrEmpty(attr.Value))
                return null;
            double value;
            CalcUtils.Calculate(attr.Value, out value);
            return new FormulaString { Source = attr.Value, Value = (decimal)value };
        }
    }
}
