using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    //对应最新全国标准导则
    public partial class 重庆全国导则导出 : DzExportBase
    {
#if SECOND_COPY
        // 另一版的整份文件写法；构建的是 重庆全国导则导出.Writers.cs 的 ExportToStream / WriteProjectInfo(XDocument)
        /// <summary>
        /// Sections are appended in a fixed order, and the child order in the output follows the
        /// call order, so reordering these pairs changes the file layout.
        /// </summary>
        void WriteDocument(XElement root)
        {
            XElement projectInfo = AddChild(root, StringTable.Get(270972));
            WriteProjectInfo(projectInfo);
            XElement section2 = AddChild(root, StringTable.Get(301346));
            WriteSection2(section2);
            XElement section3 = AddChild(root, StringTable.Get(301422));
            WriteSection3(section3);
            XElement section4 = AddChild(root, StringTable.Get(301454));
            WriteSection4(section4);
            XElement section5 = AddChild(root, StringTable.Get(301522));
            WriteSection5(section5);
            XElement section6 = AddChild(root, StringTable.Get(301568));
            WriteSection6(section6);
        }
#endif

        void WriteProjectInfo(XElement node)
        {
            // Any failure inside is replaced by a generic exception with a fixed message; the
            // original exception and its stack are not kept.
            try
            {
                SetAttr(node, StringTable.Get(4466), ProjectDoc.Name);
                SetNumber(node, StringTable.Get(25886), ProjectTotal);
                SetNumber(node, StringTable.Get(274468), ProjectScale);
                SetAttr(node, StringTable.Get(165450), "");
                SetAttr(node, StringTable.Get(190268), "");
                XElement construction = AddChild(node, StringTable.Get(271008));
                WriteConstructionProject(construction);
                XElement part1 = AddChild(node, StringTable.Get(301644));
                WriteProjectPart1(part1);
                XElement part2 = AddChild(node, StringTable.Get(299646));
                WriteProjectPart2(part2);
            }
            catch
            {
                throw new Exception(StringTable.Get(301696));
            }
        }

        void WriteConstructionProject(XElement node)
        {
            try
            {
                SetAttr(node, StringTable.Get(4466), ProjectDoc.Name);
                SetNumber(node, StringTable.Get(25886), ProjectTotal);
                SetNumber(node, StringTable.Get(274468), ProjectScale);
                SetAttr(node, StringTable.Get(165450), "");
                SetAttr(node, StringTable.Get(190268), "");
                CatalogList<Dxgc> catalogs = ProjectDoc.Catalogs;
                int index = 1;
                // With no catalogs the file still needs one single project, so a placeholder is
                // written with index 1 and null, which yields empty name, zero total and empty
                // remark.
                if (catalogs.Count == 0)
                {
                    XElement single = AddChild(node, StringTable.Get(271066));
                    WriteSingleProject(single, 1, null);
                }
                else
                {
                    foreach (Dxgc dx in catalogs)
                    {
                        XElement single = AddChild(node, StringTable.Get(271066));
                        // index is incremented only after writing, so numbering starts at 1 and
                        // follows catalog order.
                        WriteSingleProject(single, index, dx);
                        index++;
                    }
                }
                // Materials are summarized over the whole project from the Fbfx, Csxm and Lxxm
                // sources and appended after all single project nodes.
                using (ClHzHelper helper = new ClHzHelper())
                {
                    helper.HzAutoDetect(ProjectDoc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                    foreach (ClHzItem item in helper.ClHzList)
                    {
                        XElement material = AddChild(node, StringTable.Get(268388));
                        WriteMaterialItem(material, item);
                    }
                }
            }
            catch
            {
                throw new Exception(StringTable.Get(301786));
            }
        }

        /// <summary>
        /// index is the 1-based position among single projects; dx may be null for the placeholder
        /// written when the project has no catalogs.
        /// </summary>
        void WriteSingleProject(XElement node, int index, Dxgc dx = null)
        {
            try
            {
                SetNumber(node, StringTable.Get(268054), index);
                SetAttr(node, StringTable.Get(4466), dx == null ? "" : dx.Name);
                SetAttr(node, StringTable.Get(298598), ProjectDoc.Name);
                SetNumber(node, StringTable.Get(25886), dx == null ? 0d : dx.SumJe());
                SetAttr(node, StringTable.Get(188588), dx == null ? "" : FormatZylb(GetZylb(dx.Info.Ration)));
                SetNumber(node, StringTable.Get(274468), ProjectScale);
                SetAttr(node, StringTable.Get(296142), StringTable.Get(276536));
                // This percentage is always written as 100 for every single project.
                SetNumber(node, StringTable.Get(298616), 100d);
                SetAttr(node, StringTable.Get(165450), "");
                SetAttr(node, StringTable.Get(190268), dx == null ? "" : dx.Memo);
                XElement catalogInfo = AddChild(node, StringTable.Get(298212));
                WriteCatalogInfo(catalogInfo, dx);
                int unitIndex = 1;
                // A single project with no unit projects, or a placeholder single project, still
                // gets one unit project node written from null, so every single project holds at
                // least one unit project with empty name, zero total and empty specialty.
                if (dx == null || dx.Catalogs.Count == 0)
                {
                    XElement unit = AddChild(node, StringTable.Get(271098));
                    WriteUnitProject(unit, unitIndex, null);
                }
                else
                {
                    foreach (Dwgc dw in dx.Catalogs)
                    {
                        XElement unit = AddChild(node, StringTable.Get(271098));
                        WriteUnitProject(unit, unitIndex, dw);
                        unitIndex++;
                    }
                }
            }
            catch
            {
                throw new Exception(StringTable.Get(301898));
            }
        }

        /// <summary>
        /// index is the 1-based position within the parent single project; dw may be null, in which
        /// case fees and materials are skipped and only placeholder fee entries are written.
        /// </summary>
        void WriteUnitProject(XElement node, int index, Dwgc dw = null)
        {
            try
            {
                SetNumber(node, StringTable.Get(268054), index);
                SetAttr(node, StringTable.Get(4466), dw == null ? "" : dw.Name);
                SetAttr(node, StringTable.Get(298598), ProjectDoc.Name);
                // Written as 1 when the document is a tender and 2 otherwise.
                SetNumber(node, StringTable.Get(270876), ProjectDoc.IsTender ? 1 : 2);
                SetNumber(node, StringTable.Get(270910), (int)ProjectDoc.PayTaxMode);
                SetNumber(node, StringTable.Get(25886), dw == null ? 0d : dw.JE);
                // The unit specialty is derived from both the parent single project's specialty
                // code and its own code, so the unit must have a Dxgc parent when dw is not null.
                SetAttr(node, StringTable.Get(188588), dw == null ? "" : ResetZylbForDwgc(dw.ParentAs<Dxgc>().Info.Ration, dw.Info.Ration));
                SetAttr(node, StringTable.Get(301984), "");
                SetNumber(node, StringTable.Get(274468), ProjectScale);
                SetAttr(node, StringTable.Get(296142), StringTable.Get(276536));
                SetAttr(node, StringTable.Get(302004), "");
                SetAttr(node, StringTable.Get(302032), "");
                SetAttr(node, StringTable.Get(190268), dw == null ? "" : dw.Remark);
                SetAttr(node, StringTable.Get(296256), "");
                XElement catalogInfo = AddChild(node, StringTable.Get(298212));
                WriteCatalogInfo(catalogInfo, dw);
                XElement section1 = AddChild(node, StringTable.Get(274902));
                WriteUnitSection1(section1, dw);
                XElement section2 = AddChild(node, StringTable.Get(271120));
                WriteUnitSection2(section2, dw);
                XElement section3 = AddChild(node, StringTable.Get(271238));
                WriteUnitSection3(section3, dw);
                XElement section4 = AddChild(node, StringTable.Get(271268));
                WriteUnitSection4(section4, dw);
                // Both fee list nodes are added before they are filled, so their position among
                // the children is fixed even when no fee item matches.
                XElement feeList1 = AddChild(node, StringTable.Get(298390));
                XElement feeList2 = AddChild(node, StringTable.Get(298420));
                if (dw != null)
                {
                    foreach (FyItem fee in dw.FyTables.ZjHz().FyItems)
                    {
                        // An item is matched by either its code or its name against the same
                        // string; an item matching the first string never reaches the second
                        // check.
                        if (fee.BH == StringTable.Get(180558) || fee.MC == StringTable.Get(180558))
                        {
                            WriteFeeItem1(feeList1, fee);
                        }
                        else if (fee.BH == StringTable.Get(232646) || fee.MC == StringTable.Get(232646))
                        {
                            WriteFeeItem2(feeList2, fee);
                        }
                    }
                    // The helper is disposed after use; its items are read only inside the using
                    // block.
                    using (ClHzHelper helper = new ClHzHelper())
                    {
                        helper.HzAutoDetect(dw, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                        ClHzItemList items = helper.ClHzList;
                        if (items.Count > 0)
                        {
                            foreach (ClHzItem item in items)
                            {
                                XElement material = AddChild(node, StringTable.Get(268388));
                                WriteMaterialItem(material, item);
                            }
                        }
                        // Matching items are written a second time under a separate element, after
                        // the full material list, so an item can appear in both lists.
                        List<ClHzItem> selected = items.FindAll(MatchClHzItem);
                        if (selected.Count > 0)
                        {
                            foreach (ClHzItem item in selected)
                            {
                                XElement selectedMaterial = AddChild(node, StringTable.Get(299668));
                                WriteSelectedMaterial(selectedMaterial, item);
                            }
                        }
                    }
                }
                // The standard expects each fee list element to carry at least one entry; when no
                // fee item matched (or there is no unit project), a placeholder entry is written
                // from null so the list is never empty.
                if (!feeList1.HasElements)
                {
                    WriteFeeItem1(feeList1, null);
                }
                if (!feeList2.HasElements)
                {
                    WriteFeeItem2(feeList2, null);
                }
            }
            catch
            {
                throw new Exception(StringTable.Get(301898));
            }
        }
    }
}
