/*
 * Fills an XML template from an embedded resource with one project's data and writes it to a
 * caller's stream as indented UTF-8. ExportToStream first stores Workspace and ProjectDoc on the
 * instance, then calculates, loads the map and initialises before mainExport runs, because the
 * helpers read that shared state and unitMap rather than taking parameters. mainExport writes root
 * attributes, then appends project, summary and per-unit elements. The CreateAttribute overloads
 * turn numeric zero into an empty attribute, and GetUnitCode turns any missing map entry into an
 * empty string.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        /// <summary>
        /// ProjectDoc所对应的标段数据写入流式导出对象
        /// </summary>
        /// <param name="stream">流式导出对象</param>
        public void ExportToStream(IDocumentWorkspace workspace, System.IO.Stream stream)
        {
            Workspace = workspace;
            ProjectDoc = (Document)workspace.SubWorkarea;
            // Calculate, LoadExportMap and ExPort_Init all run before the template is parsed, so
            // they come ahead of every value read during export.
            workspace.MainWorkarea.Calculate(true);
            LoadExportMap();
            ExPort_Init();
            // The skeleton comes from a resource string, and mainExport only adds to its Root, so
            // the resource must contain a root element.
            XDocument xDoc = XDocument.Parse(Properties.Resources.File);
            mainExport(xDoc);
            //spsp文件请输出utf-8
            var settings = new System.Xml.XmlWriterSettings()
            {
                Encoding = new System.Text.UTF8Encoding(false),
                Indent = true
            };
            // UTF8Encoding(false) writes no byte order mark. Disposing the writer flushes it, and
            // by the XmlWriterSettings default the caller's stream is left open.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                xDoc.Save(writer);
            }
        }

        
        /// <summary>
        /// Returns the new child so callers can keep filling it. Children appear in the order these
        /// calls are made.
        /// </summary>
        XElement CreateElement(XElement parent, string name)
        {
            XElement element = new XElement(name);
            parent.Add(element);
            return element;
        }

        /// <summary>
        /// A null value is stored as an empty string, because XAttribute rejects a null value.
        /// </summary>
        void CreateAttribute(XElement element, string name, string value = "")
        {
            XAttribute attribute = new XAttribute(name, value ?? "");
            element.Add(attribute);
        }

        /// <summary>
        /// XAttribute formats the bool in XML form, so IS_XM is written as "false".
        /// </summary>
        void CreateAttribute(XElement element, string name, bool value = false)
        {
            XAttribute attribute = new XAttribute(name, value);
            element.Add(attribute);
        }

        /// <summary>
        /// Exactly zero is written as an empty attribute, not "0". If ToString gives scientific
        /// notation, for example 0.00001 as "1E-05", the decimal round trip writes "0.00001"
        /// instead.
        /// </summary>
        void CreateAttribute(XElement element, string name, double value)
        {
            XAttribute attribute;
            string str = value.ToString();
            if(value == 0)
            {
                str = "";
            }
            if (str.Contains('e') || str.Contains('E'))
            {
                decimal value_decimal = Convert.ToDecimal(value);
                str = value_decimal.ToString();
            }
            attribute = new XAttribute(name, str);
            element.Add(attribute);
        }

        /// <summary>
        /// Zero is written as empty here too. SFMS always passes 1 or 2, so it is never empty.
        /// </summary>
        void CreateAttribute(XElement element, string name, int value)
        {
            string str = value.ToString();
            if (value == 0)
            {
                str = "";
            }
            if (str.Contains('e') || str.Contains('E'))
            {
                decimal value_decimal = Convert.ToDecimal(value);
                str = value_decimal.ToString();
            }
            XAttribute attribute = new XAttribute(name, str);
            element.Add(attribute);
        }

        /// <summary>
        /// Returns "" for a null or empty key, a key not in unitMap, or an entry whose Value is
        /// null. The same map is queried with unit names such as "套" and with keys such as
        /// "MainTaxRate" and "key_1".
        /// </summary>
        string GetUnitCode(string unit)
        {
            if(GlobalFunction.IsNullOrEmpty(unit))
            {
                return "";
            }
            if(unitMap.ContainsKey(unit))
            {
                return (string)unitMap[unit].Value ?? "";
            }
            return "";
        }

        /// <summary>
        /// 组件内的触发入口函数
        /// </summary>
        /// <param name="doc"></param>
        internal virtual void mainExport(XDocument doc)
        {
            try
            {
                //组织结构准备
                CreateAttribute(doc.Root, "XCJGLSH", GetUnitCode("套"));
                CreateAttribute(doc.Root, "I_DJLX", (string)ProjectDoc.Djlx);
                CreateAttribute(doc.Root, "ATTR_3", GetUnitCode("KEY_3"));
                CreateAttribute(doc.Root, "DAMC", "");
                // IsExportYnDz chooses the XMMC literal and also decides whether RJMC is written
                // at all.
                if (IsExportYnDz)
                {
                    CreateAttribute(doc.Root, "XMMC", "XMMC_DQ");
                }
                else
                {
                    CreateAttribute(doc.Root, "XMMC", "XMMC_YN");
                }
                CreateAttribute(doc.Root, "I_WJGZLX",
                    GetFileKind(IsZb?  "标底" : "预算"));
                CreateAttribute(doc.Root, "XMZT", "0");
                CreateAttribute(doc.Root, "CJR",(string)( IsZb? ProjectDoc.修改人: ProjectDoc.Editor));
                CreateAttribute(doc.Root, "IS_XM", false);
                CreateAttribute(doc.Root, "XMBH","");
                if (IsExportYnDz)
                {
                    // RJMC uses the user property when it is non-empty and otherwise falls back to
                    // the fixed literal.
                    if (!GlobalFunction.IsNullOrEmpty(ProjectDoc.UserProperty["投标单位"]))
                        CreateAttribute(doc.Root, "RJMC", (string)ProjectDoc.UserProperty["投标单位"]);
                    else
                        CreateAttribute(doc.Root, "RJMC", "晨曦造价");
                }
                double tax = 0.0;
                string taxRateStr = GetUnitCode("MainTaxRate");
                if (!GlobalFunction.IsNullOrEmpty(taxRateStr))
                {
                    tax = Convert.ToDouble(taxRateStr);
                }
                if (tax > 0)
                {
                    CreateAttribute(doc.Root, "SFMS", 2);
                }
                else
                {
                    CreateAttribute(doc.Root, "SFMS", 1);
                }

                // The root children are appended as xmxx, dwgc and an empty WJSJsx, then the unit
                // elements. Note that createdxgc fills the element named dwgc.
                XElement xmxx = CreateElement(doc.Root, "xmxx");
                CreateGczhAttr(xmxx);
                XElement dwgc = CreateElement(doc.Root, "dwgc");
                CreateElement(doc.Root, "WJSJsx");
                createdxgc(dwgc);
                RaldaZa.QD2013.Model.CatalogList<Dxgc> dxgcs = ProjectDoc.Catalogs;
                // With no catalogs, a single sgfbfx goes straight under the root and only
                // createUnitErgodic fills it.
                if (dxgcs.Count == 0)
                {
                    XElement unitEle = CreateElement(doc.Root, "sgfbfx");
                    createUnitErgodic(unitEle);
                }
                else
                {
                    //单项工程循环
                    int dxSxh = 1;//设置单项工程生序号
                    // Each child catalog of a top catalog gets its own dwgcxx, and each of its
                    // children gets an sgfbfx. dwSxh restarts at 1 per dwgcxx, so children with 3
                    // and 2 units give sxh 1,2,3 then 1,2.
                    foreach (var item in dxgcs)
                    {
                        item.ForEachCatalogs((childDxgc) =>
                        {
                            //单位工程循环（单个单项独立重新赋值1，多单项应当有个累加）n+=
                            int dwSxh = 1;
                            XElement dwgcContainer = CreateElement(doc.Root, "dwgcxx");
                            childDxgc.ForEachCatalogs((SUBCATALOG) =>
                            {
                                XElement unitEle = CreateElement(dwgcContainer, "sgfbfx");
                                //统一生成deccode区间内cursxh的编码
                                CreateAttribute(unitEle, "sxh", dwSxh.ToString());
                                CreateAttribute(unitEle, "dwmc", (string)SUBCATALOG.ProjectName);

                                //目前都是每个 工程全费用 只有一个单位工程
                                RaldaZa.QD2013.Model.Dwgc dwgc1 = (RaldaZa.QD2013.Model.Dwgc)SUBCATALOG.ProjectInfo;
                                // ProjectInfo must be a Dwgc or the cast throws and is wrapped
                                // below. A zero total writes jzzj as empty.
                                CreateAttribute(unitEle, "jzzj", (double)(dwgc1.GczjGetter()));//增加定义dwgc

                                // The helpers append into unitEle in this call order.
                                // createUnitOther and createFb also get the root so they can write
                                // outside the unit.
                                createProjectInfo(unitEle);

                                createdwgc(unitEle, dwgc1);

                                createUnitOther(unitEle, dwgc1, doc.Root);

                                createZC(unitEle, dwgc1);

                                createFb(unitEle, dwgc1, doc.Root);

                                createSjgcj(unitEle, dwgc1);

                                createFbdxgc(unitEle);

                                createCsxmfb(unitEle, dwgc1);

                                createUnitErgodic(unitEle);

                                dwSxh++;

                            }, true, true);
                            dxSxh++;
                        }, true, true);
                    }

                }
             }
            catch (Exception ex)
            {
                // Any failure is rethrown with a fixed prefix, and the message carries only the
                // text from AnalyzeExceptionInfo.
                throw new Exception("云南标准-云南导则2020文件格式导出出现异常" + "，" + GlobalFunction.AnalyzeExceptionInfo(ex));
            }
        }

        /// <summary>
        /// When IsZb is set, xmxx_2, xmxx_3 and xmxx_4 are passed zero and so are written empty.
        /// </summary>
        void CreateGczhAttr(XElement xmxx)
        {
            try
            {
                CreateAttribute(xmxx, "xmxx_1", GetUnitCode("key_1"));
                CreateAttribute(xmxx, "xmxx_2", IsZb ? 0d : ((CustomValueElement)Workspace.SubWorkarea).CalcedInfo.GetDouble("key_2"));
                // The conditional skips Convert.ToInt32 when IsZb is set, so an empty key_3 only
                // throws otherwise.
                CreateAttribute(xmxx, "xmxx_3", IsZb ? 0 : Convert.ToInt32(GetUnitCode("key_3")));
                // key_4 is converted before the IsZb check, on every call.
                double area = Convert.ToDouble(GetUnitCode("key_4"));
                // When IsWanUnit holds, the value is scaled, for example 1.5 becomes 15000.
                if (GlobalFunction.IsWanUnit(area))
                {
                    area *= 10000d;
                }
                CreateAttribute(xmxx, "xmxx_4", IsZb ? 0d : area);
                CreateAttribute(xmxx, "xmxx_5", GetUnitCode("key_5"));
                CreateAttribute(xmxx, "xmxx_6", GetFileKind(GetUnitCode("key_6")));
                // xmxx_7 is the sum of the two calculated values, and a sum of 0 writes an empty
                // attribute.
                double firstAmount = ((CustomValueElement)Workspace.SubWorkarea).CalcedInfo.GetDouble("key_7");
                double secondAmount = ((CustomValueElement)Workspace.SubWorkarea).CalcedInfo.GetDouble("key_8");
                CreateAttribute(xmxx, "xmxx_7", firstAmount + secondAmount);
            }
            catch (Exception ex)
            {
                throw new Exception("项目信息导出出现异常，" + GlobalFunction.AnalyzeExceptionInfo(ex));
            }
        }

        void createdxgc(XElement dwgc)
        {
            try
            {
                // Five fixed items come first, then one item per Gcgk entry in collection order,
                // each using its own Name and Value.
                AddDwgcItem(dwgc, "dwgc_1", Convert.ToString((object)JjGfDate));
                AddDwgcItem(dwgc, "dwgc_2", (string)ProjectDoc.Standard.Name);
                AddDwgcItem(dwgc, "dwgc_3", Convert.ToString(ProjectDoc.ProjectType));
                AddDwgcItem(dwgc, "dwgc_4", (string)ProjectDoc.Standard.Version);
                AddDwgcItem(dwgc, "dwgc_5", (string)ProjectDoc.ProjectName);
                foreach (GcgkItem gcgkItem in ((Gcms)ProjectDoc.ProjectInfo).Gcgk)
                {
                    AddDwgcItem(dwgc, (string)gcgkItem.Name, (string)gcgkItem.Value);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("工程概况导出出现异常，" + GlobalFunction.AnalyzeExceptionInfo(ex));
            }
        }

        /// <summary>
        /// 符合云南清勘格式的莫
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        int GetFileKind(string value)
        {
            if (value == "预算")
            {
                return 1;
            }
            else if (value == "招标文件")
            {
                return 0;
            }
            else if (value == "补充文件")
            {
                return 2;
            }
            else if (value == "标底")
            {
                return 3;
            }

            
            return 0;
        }
    }
}
