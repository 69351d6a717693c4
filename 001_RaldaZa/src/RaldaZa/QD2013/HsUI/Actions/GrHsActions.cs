using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.HsUI.Actions
{
    /// <summary>工日换算（记取安装费用）：所选定额在子目换算表里选用工日换算组</summary>
    public class 工日换算 : HsBaseAction
    {
        public const string GroupFile = "GrHs";

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            return GrHsWindow.Show(workspace, GroupFile);
        }
    }

    /// <summary>超高换算（超高垂直运输）：所选定额在子目换算表里选用超高换算组</summary>
    public class 超高换算 : HsBaseAction
    {
        public const string GroupFile = "CgHs";

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            return GrHsWindow.Show(workspace, GroupFile);
        }
    }

    internal static class GrHsWindow
    {
        /// <summary>
        /// 以换算组打开子目换算表；换算由窗体的确定经工作区的执行器做（自记撤消），此处不另记
        /// </summary>
        internal static IHistoryMemento Show(IDocumentWorkspace workspace, string groupFile)
        {
            using (GrHsForm2 frm = new GrHsForm2())
            {
                frm.XmItem = workspace.Selection?.XmFilter?.SelectItem;
                frm.Init(workspace, CgHsGroupFile.Load(groupFile));
                frm.ShowDialog();
            }
            return null;
        }
    }

    /// <summary>
    /// 换算组文件：程序目录下 Config\名称.xml，每个 Group 元素一组（属性为组的各项），其下每个 Item 一个换算项
    /// （code、MC、Debh、LY 之外的属性记为数据字段，能读成数的记为数）；文件不在时没有换算组
    /// </summary>
    public static class CgHsGroupFile
    {
        public static List<CgHsGroup> Load(string name)
        {
            var groups = new List<CgHsGroup>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", name + ".xml");
            if (!File.Exists(path))
                return groups;
            foreach (XElement g in XDocument.Load(path).Root.Elements("Group"))
            {
                var group = new CgHsGroup
                {
                    Code = (string)g.Attribute("Code"),
                    MC = (string)g.Attribute("MC"),
                    Group = (string)g.Attribute("Group"),
                    HsType = (string)g.Attribute("HsType"),
                    FyType = (string)g.Attribute("FyType"),
                    Remark = (string)g.Attribute("Remark"),
                    IsShared = (bool?)g.Attribute("IsShared") ?? false,
                };
                foreach (XElement i in g.Elements("Item"))
                {
                    var item = new CgHsItem { code = (string)i.Attribute("code"), MC = (string)i.Attribute("MC"), Debh = (string)i.Attribute("Debh"), LY = (string)i.Attribute("LY") };
                    foreach (XAttribute a in i.Attributes().Where(a => a.Name != "code" && a.Name != "MC" && a.Name != "Debh" && a.Name != "LY"))
                    {
                        double d;
                        item.DataFields[a.Name.LocalName] = double.TryParse(a.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : a.Value;
                    }
                    item.CgHsGroup = group;
                    group.HsItems.Add(item);
                }
                groups.Add(group);
            }
            return groups;
        }
    }
}
