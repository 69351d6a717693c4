/*
 * Fills an XML rule tree from the loaded project document. The index export fills named child
 * rules of one root in a fixed order. The file node descends into the project, which exports one
 * section per top-level catalog, and each section exports one record per unit catalog beneath it.
 * Each level writes attributes from ProjectDoc, ProjectTotal and ProjectScale or from the catalog
 * passed down, and uses empty strings and zero when that catalog is null. Material summary rows
 * are added at project and record level through ClHzHelper.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDBusiness.exports;
using 清单业务Const = RaldaZa.QD2013.Model.工具类.Const;
namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Each part is looked up on the same root with GetRule and filled in this order: file,
        /// type, recordtitle, fieldlist, title, filelist. The file node holds the whole project
        /// tree, so most of the work happens in its step.
        /// </summary>
        private void ExportIndexInputFile(XElement xmlRule)
        {
            XElement record;
            XElement type;
            XElement fieldRsc;
            XElement title;
            XElement fileList;

            var nodeFile = GetRule(xmlRule, "file");
            ExportFileRecord(nodeFile);

            type = GetRule(xmlRule, "type");
            OutPutHead(type);
            record = GetRule(xmlRule, "recordtitle");
            OutPutRecord(record);
            fieldRsc = GetRule(xmlRule, "fieldlist");
            OutPutFieldList(fieldRsc);
            title = GetRule(xmlRule, "title");
            OutPutTile(title);
            fileList = GetRule(xmlRule, "filelist");
            OutPutFileList(fileList);
        }

        /// <summary>
        /// 输出文件记录
        /// </summary>
        /// <param name="nodeFile"></param>
        private void ExportFileRecord(XElement nodeFile)
        {
            // Any exception from the attribute writes or the nested exports is caught and replaced
            // by a new Exception with a fixed message. Callers therefore see only that message,
            // not the original exception type.
            try
            {
                // The same five attributes are written again on the project node by
                // ExportXmRecord.
                SetAttr(nodeFile, "conDwgcId", ProjectDoc.Id);
                SetAttr(nodeFile, "total", ProjectTotal);
                SetAttr(nodeFile, "projScale", ProjectScale);
                SetAttr(nodeFile, "memo1", "");
                SetAttr(nodeFile, "child_code", "");

                var project = GetRule(nodeFile, "project");
                ExportXmRecord(project);
                var dxgcList = GetRule(nodeFile, "dxgclist");
                OutPutDxgcList(dxgcList);
                var totalList = GetRule(nodeFile, "totallist");
                OutPutTotalList(totalList);
            }
            catch
            {
                throw new Exception("ExportIndexInputFile错误");
            }
        }

        /// <summary>
        /// 输出建设项目
        /// </summary>
        /// <param name="xmlExample"></param>
        private void ExportXmRecord(XElement xmlExample)
        {
            try
            {
                SetAttr(xmlExample, "conDwgcId", ProjectDoc.Id);
                SetAttr(xmlExample, "total", ProjectTotal);
                SetAttr(xmlExample, "projScale", ProjectScale);
                SetAttr(xmlExample, "memo1", "");
                SetAttr(xmlExample, "child_code", "");

                var catalogs = ProjectDoc.Catalogs;
                // Sections are numbered from 1 in catalog order. With no catalogs, a single
                // section is exported with index 1 and a null catalog, so every project still gets
                // at least one section.
                int i = 1;
                XElement record;
                if (catalogs.Count == 0)
                {
                    record = GetRule(xmlExample, "section");
                    ExportBdRecord(record, 1, null);
                }
                else
                {
                    foreach (var dxgc in catalogs)
                    {
                        // GetRule is called once per catalog inside the loop rather than once
                        // before it.
                        record = GetRule(xmlExample, "section");
                        ExportBdRecord(record, i, dxgc);
                        i++;
                    }
                }

                // 写入材料汇总信息
                using (ClHzHelper clHzItems = new ClHzHelper())
                {
                    // The summary covers the whole project document, with the three ClHzXmLy flags
                    // combined. The using block disposes the helper after every row has been
                    // written.
                    clHzItems.Init(ProjectDoc, (ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm), true, true);

                    foreach (ClHzItem item in clHzItems.DataList)
                    {
                        XElement element = GetRule(xmlExample, "clhzitem");
                        ExportClhzItem(element, item);
                    }
                }
            }
            catch
            {
                throw new Exception("ExportXmRecord错误");
            }
        }

        /// <summary>
        /// 输出标段工程
        /// </summary>
        /// <param name="xmlExample"></param>
        /// <param name="rowIndex"></param>
        /// <param name="dwgc"></param>
        private void ExportBdRecord(XElement xmlExample, int rowIndex, Dxgc dwgc = null)
        {
            try
            {
                XElement record;
                
                // rowIndex is the 1-based position of this section among the project's catalogs,
                // and it is written as beginRow. For example, the third catalog gives beginRow 3.
                var recordIndex = rowIndex;
                SetAttr(xmlExample, "beginRow", recordIndex);//!!!循环体开始行
                // For the placeholder section dwgc is null, which yields an empty id, name and
                // section code and a total of 0. conDxgcId takes the project id in every case.
                SetAttr(xmlExample, "conDwgcId", dwgc == null ? "" : dwgc.Id);
                SetAttr(xmlExample, "conDxgcId", ProjectDoc.Id);
                SetAttr(xmlExample, "total", dwgc == null ? 0 : dwgc.Total);
                SetAttr(xmlExample, "dwgcName", dwgc == null ? "" : dwgc.Name);
                SetAttr(xmlExample, "projScale", ProjectScale);
                SetAttr(xmlExample, "unitTypeName", "元");
                SetAttr(xmlExample, "percent", 100);
                SetAttr(xmlExample, "memo1","");
                SetAttr(xmlExample, "child_code", dwgc == null ? "" : dwgc.Section);


                XElement catalogsNode;
                // 写入单位工程记录
                catalogsNode = GetRule(xmlExample, "catalogs");
                OutPutDxgcRecord(catalogsNode, dwgc);

                int i = 1;
                // Records follow the same rule as sections. A null or empty catalog gives one
                // record numbered 1 with no unit; otherwise there is one record per unit, numbered
                // 1, 2, 3 in order.
                if (dwgc == null || dwgc.Catalogs.Count == 0)
                {
                    record = GetRule(xmlExample, "record");
                    ExportDwRecord(record, i);
                }
                else
                {
                    foreach (var dw in dwgc.Catalogs)
                    {
                        record = GetRule(xmlExample, "record");
                        ExportDwRecord(record, i, dw);
                        i++;
                    }
                }
            }
            catch
            {
                 throw new Exception("ExportBdRecord错误");
            }
        }
        /// <summary>
        /// 输出单位工程
        /// </summary>
        /// <param name="xmlExample"></param>
        /// <param name="rowIndex"></param>
        /// <param name="dwgc"></param>
        private void ExportDwRecord(XElement xmlExample, int rowIndex, Dwgc dwgc = null)
        {
            try
            {
                SetAttr(xmlExample, "beginRow", rowIndex);//!!!循环体开始行
                SetAttr(xmlExample, "conDwgcId", dwgc == null ? "" : dwgc.Id);//dwgcId
                SetAttr(xmlExample, "conDxgcId", ProjectDoc.Id);
                // isquote maps an IsQuota of "1" to 1 and any other value, null included, to 2.
                // istax is copied as it is.
                SetAttr(xmlExample, "isquote", ProjectDoc.Setting.IsQuota == "1" ? 1 : 2);
                SetAttr(xmlExample, "istax", ProjectDoc.TaxSetting.IsAddTax);

                SetAttr(xmlExample, "total", dwgc == null ? 0 : dwgc.Total);
                SetAttr(xmlExample, "dwgcName", dwgc == null ? "" : dwgc.Name);
                SetAttr(xmlExample, "pid", "");
                SetAttr(xmlExample, "projScale", ProjectScale);
                SetAttr(xmlExample, "unitTypeName", "元");
                SetAttr(xmlExample, "project_no", "");
                SetAttr(xmlExample, "regionalism","");
                SetAttr(xmlExample, "child_code", dwgc == null ? "" : dwgc.Section);
                SetAttr(xmlExample, "remark", "");

                XElement catalogsNode = GetRule(xmlExample, "catalogs"); OutPutDxgcRecord(catalogsNode, dwgc);
                //写入项目与工料机信息
                XElement factors = GetRule(xmlExample, "factors"); OutPutDwXm(factors, dwgc);
                XElement preProjects = GetRule(xmlExample, "projects"); OutPutDwProject(preProjects, dwgc);
                XElement labors = GetRule(xmlExample, "labors"); OutPutDwLabors(labors, dwgc);
                XElement materials = GetRule(xmlExample, "materails"); OutPutDwMaterails(materials, dwgc);
                // Both fee containers are fetched before the loop so that items can be routed into
                // them.
                XElement placeAndFy = GetRule(xmlExample, "placeandfy");
                XElement placeAndCpj = GetRule(xmlExample, "placeandcpj");

                if (dwgc != null)
                {
                    foreach (var item in dwgc.ItemList.Fyhz.Gcfyitems)
                    {
                        // An item with FromType or SourceType "1" goes only to placeandfy, because
                        // continue keeps it from reaching the "2" check. For example, an item with
                        // FromType "1" and SourceType "2" is written once, as a fee item. Items
                        // that match neither value are not written.
                        if (item.FromType == "1" || item.SourceType == "1")
                        {
                            OutPutFyItem(placeAndFy, item);
                            continue;
                        }
                        if (item.FromType == "2" || item.SourceType == "2")
                        {
                            OutPutManuallyItem(placeAndCpj, item);
                        }
                    }
                }
                // HasElements is checked after routing. If a container has no child element (dwgc
                // is null or no item matched), its output method is called once with null.
                if (!placeAndFy.HasElements)
                    OutPutFyItem(placeAndFy, null);
                if (!placeAndCpj.HasElements)
                    OutPutManuallyItem(placeAndCpj, null);

                // 写入材料汇总信息
                using (ClHzHelper clHzItems = new ClHzHelper())
                {
                    // Here the summary covers only this unit. For a placeholder record dwgc is
                    // null.
                    clHzItems.Init(dwgc, (ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm), true, true);
                    ClHzItemList clHzList = clHzItems.DataList;

                    if (clHzList.Count > 0)
                    {
                        foreach (ClHzItem item in clHzList)
                        {
                            XElement element = GetRule(xmlExample, "clhzitem");
                            ExportClhzItem(element, item);
                        }
                    }

                    // Items that pass IsZcItem are written a second time under zcitem, so each
                    // such item appears as both a clhzitem and a zcitem.
                    List<ClHzItem> zcList = clHzList.FindAll(IsZcItem);
                    if (zcList.Count > 0)
                    {
                        foreach (ClHzItem item in zcList)
                        {
                            XElement element = GetRule(xmlExample, "zcitem");
                            ExportZcItem(element, item);
                        }
                    }
                }
            }
            catch
            {
               throw new Exception("ExportBdRecord错误");   
            }

        }
    }
}
