/*
 * Builds parts of an XML export tree. It writes a header block of settings and blank fields, one
 * 单项工程 child for each entry in the project's Gcgk list, and three 参建单位 children for the builder,
 * preparer and reviewer. Each builder appends to the root it is given. Each try-wrapped builder
 * replaces any failure with an exception carrying a fixed message.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.DBUtility;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.QDBusiness.controlPrice;
namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        private void CreateWbsd(XElement root)
        {
            try
            {
                AddElement(root, "项目构成", GetConfigValue("TEMP-BUDGET.XML"));
                AddElement(root, "文件标题", "");
                string hjjh = GetConfigValue("合计序号");
                AddElement(root, "合计序号编号", Convert.ToDouble(hjjh == "" ? "0" : hjjh));
                AddElement(root, "标段名称", "");
                AddElement(root, "标段编号", "");
                AddElement(root, "标段序号", "");
                AddElement(root, "报价类型", "");
                AddElement(root, "报价类型编号", "");
                AddElement(root, "预估价类型编号", "");
                AddElement(root, "编制人编号", "");
                AddElement(root, "复核人编号", "");
                AddElement(root, "审核人编号", "");
            }
            catch
            {
                throw new Exception("创建预算文件出错");
            }
        }
        private void CreateProject(XElement root)
        {
            // ProjectDoc must be a Gcms, or the cast throws outside any catch here. Each item's
            // Fxbh becomes the element's 工程编号 and its Dwgc becomes the element's 工程名称. Both dates
            // take their empty defaults.
            foreach (GcgkItem item in ((Gcms)ProjectDoc).Gcgk)
            {
                CreateSingleProject(root, item.Fxbh, item.Dwgc);
            }
        }
        private void CreateSingleProject(XElement root, string xh, string gcmc, string kgrq = "", string jhjgrq = "")
        {
            try
            {
                // With a null root nothing is added and no error is raised.
                if (root != null)
                {
                    XElement el1 = AddChild(root, "单项工程");
                    AddElement(el1, "工程编号", xh);
                    AddElement(el1, "工程名称", gcmc);
                    AddElement(el1, "开工日期", kgrq);
                    AddElement(el1, "交工日期", jhjgrq);
                }
            }
            catch
            {
                throw new Exception("单项工程节点创建时出错");
            }
        }
        private void CreateUnits(XElement root)
        {
            // AddUnit puts the role label under 工程编号 and the name taken from ProjectDoc under
            // 工程名称. It leaves both date elements empty.
            AddUnit(root, "建设单位", ProjectDoc.Xmgm.Jsdw, "", "");
            AddUnit(root, "编制人", ProjectDoc.Bzxx.Bzr, "", "");
            AddUnit(root, "复核人", ProjectDoc.Bzxx.Fhr, "", "");
        }
        private void AddUnit(XElement root, string xh, string mc, string kgrq, string jhjgrq = "")
        {
            try
            {
                if (root != null)
                {
                    XElement el = AddChild(root, "参建单位");
                    AddElement(el, "工程编号", xh);
                    AddElement(el, "工程名称", mc);
                    AddElement(el, "开工日期", kgrq);
                    AddElement(el, "交工日期", jhjgrq);
                }
            }
            catch
            {
                throw new Exception("参建单位节点创建时出错");
            }
        }
    }
}
