/*
 * Builds a Document model from an XML project tree. GenerateDocument reads the project info
 * element first, then maps each SXGC element to a Dxgc and each QHDWGC child to a Dwgc. Each Dwgc
 * is filled with Fxgc catalogs from FBFXLIST and CSXMLIST. CreateCatalogFyTable copies the
 * unit-level fee list ZFHJ_LIST_DWGC into every FBFXLIST catalog and then into the unit itself.
 * OnAfterNewDocument runs only once the whole tree is populated.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.FileType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DocumentImport
{
    internal class GcDocumentImporter : FjDzTranf, IFjDzTranf
    {

        #region 构建工程文档   (改)
        /// <summary>
        /// Document-level fields are set before any child items are created. Province and JE are
        /// assigned after ImportGcInfo, so they replace anything that call may have set on those
        /// fields.
        /// </summary>
        public Document GenerateDocument(XElement root)
        {
            Document doc = null;          //工程文档
            XElement infoItem = null;

            //生成工程文档
            doc = new Document();
            doc.FirstGuideIdent = true;
            //设置项目类信息
            infoItem = (XElement)root.Element("QTXX");
            ImportGcInfo(doc, infoItem);
            doc.Info.Province = ResourceStrings.StringTable.lCt3WjtfUFd(254772);
            // Defaults to 0.0 when the attribute or the project info element is missing.
            doc.JE = infoItem?.AttribAs("RescaleFactor", 0.0) ?? 0.0;  //重新取系数
            // If the QTXX element is absent, GetRation receives null here.
            doc.Info.Ration = GetRation(infoItem?.AttribAsString("kssc_Region"));//定额类型
            doc.GcInfo.GCLX = Gclx;
            doc.GcInfo.BZLB = GetBzlb(root.AttribAsString("bzlb"));

            //遍历单项工程
            foreach (XElement sxgcItem in root.Elements("SXGC"))
            {
                // A Dxgc is created for every SXGC element, even one with no QHDWGC children.
                Dxgc dxgc = doc.NewItem();
                dxgc.Name = sxgcItem.AttribAsString("My_XMMC");
                //遍历单位工程   ，出现单个单项工程下多个单位工程情况
                foreach (XElement dwgcItem in sxgcItem.Elements("QHDWGC"))
                {
                    Dwgc dwgc = dxgc.NewItem();
                    dwgc.Name = dwgcItem.AttribAsString("My_DWGCCaption");
                    dwgc.Info.Ration = GetRation(dwgcItem.AttribAsString("kssc_Region")); //定额类型

                    //分部工程列表
                    XElement fbfx = (XElement)dwgcItem.Element("FBFXLIST");
                    //措施总工程
                    XElement cs = (XElement)dwgcItem.Element("CSXMLIST");
                    //费用汇总
                    XElement fyList = (XElement)dwgcItem.Element("ZFHJ_LIST_DWGC");
                    //遍历分部工程
                    if (fbfx != null)
                    {
                        // Every child of FBFXLIST becomes one Fxgc. That child's own elements are
                        // then passed to AppendXms as its item rows.
                        foreach (XElement fbfxItem in fbfx.Elements())
                        {
                            Fxgc fxgc = dwgc.NewItem();
                            fxgc.Name = fbfxItem.AttribAsString("My_FBFXCaption");
                            //取系数
                            fxgc.JE = fbfxItem.AttribAs("RescaleFactor", 0.0);

                            AppendXms(fbfxItem.Elements(), fxgc.GetXmItems(XmListType.Fbfx), fxgc, "kssc_QDBHMC");
                            // Each FBFXLIST catalog gets the same unit-wide fee list, not one of
                            // its own.
                            this.CreateCatalogFyTable<Fxgc>(fxgc, fyList, dwgcItem);  //费用汇总
                        }
                    }
                    //遍历措施工程
                    if (cs != null)
                    {
                        // The snapshot holds only the FBFXLIST catalogs built above. A measure
                        // entry whose name matches one of them merges into that Fxgc, and the
                        // match is then removed from the snapshot. For example, with catalogs "A"
                        // and "B" and measure entries "A", "A", the first "A" merges into the
                        // existing catalog and the second creates a new Fxgc named "A".
                        var csdxmItems = dwgc.Catalogs.ToList();
                        foreach (XElement csdxmItem in cs.Elements())
                        {
                            string csdxmName = csdxmItem.AttribAsString("My_FBFXCaption");

                            //根据条目名称查找是否已添加子目   
                            Fxgc csdxm = csdxmItems.FirstOrDefault(p => p.Name == csdxmName);

                            if (csdxm != null)
                            {
                                csdxmItems.Remove(csdxm);
                            }
                            else
                            {
                                csdxm = dwgc.NewItem();
                                csdxm.Name = csdxmName;
                            }
                            XElement items = (XElement)csdxmItem.Element("XMMX");
                            XElement propItems = (XElement)csdxmItem.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254818));
                            XElement feeItems =(XElement)csdxmItem.Element("ZFHJ_LIST_FBFX");
                          

                            // Each of the three sections is optional, and a missing one is skipped
                            // without error.
                            if (items != null)
                                AppendXms(items.Elements(), csdxm.GetXmItems(XmListType.Cs), csdxm, "kssc_QDBHMC");      //增加定额 项目   
                            if (propItems != null)
                                AppendGcProps(propItems.Elements(), csdxm.PropItems);
                            if (feeItems != null)
                                AppendGcFlTable(feeItems.Elements(), csdxm.FlTable);
                        }
                    }

                    //设置汇总表
                    this.CreateCatalogFyTable<Dwgc>(dwgc, fyList, dwgcItem);  //费用汇总
                }
            }
            // Store info of type Kzj is generated only when the bzlb attribute is non-empty and
            // contains the looked-up text.
            if (!string.IsNullOrEmpty(root.AttribAsString("bzlb")))
            {
                if (root.AttribAsString("bzlb").Contains(ResourceStrings.StringTable.lCt3WjtfUFd(131572)))
                {
                    doc.GenerateStoreInfo(StoreElementType.Kzj);
                }
            }
            doc.OnAfterNewDocument();
            return doc;
        }


        #endregion

        /// <summary>
        /// Does nothing when fyList is null. Otherwise the order matters: four fee tables are
        /// filled first, then ZjHz receives a synthetic total item, then the HjCollection elements,
        /// then their children, and finally PriceCollection.
        /// </summary>
        private void CreateCatalogFyTable<T>(T catalog, XElement fyList, XElement parent) where T : GcCatalog
        {
            if (fyList != null)
            {
                this.AppendFyTable(fyList.Element("OtherFee"), catalog.FyTables.Qtf().FyItems, false, false);
                this.AppendFyTable(fyList.Element("OtherMaterialFee"), catalog.FyTables.Zlj().FyItems, false, false);
                this.AppendFyTable(fyList.Element("MaterialWithoutIdentification"), catalog.FyTables.Zygczgj().FyItems, false, false);
                this.AppendFyTable(fyList.Element("Taxitem"), catalog.FyTables.Zcbfwf().FyItems, false, false);
                // This item groups the children of OtherFee. It is added to ZjHz before the
                // HjCollection items, so it sits first in that list.
                FyItem fyItem = new FyItem
                {
                    MC = "其他项目费合计"
                };
                XElement otherFee = fyList.Element("OtherFee");
                if (otherFee != null)
                {
                    this.AppendFyTable(otherFee.Elements(), fyItem.FyItems, false, false);
                }
                catalog.FyTables.ZjHz().FyItems.Add(fyItem);
                this.AppendFyTable(parent.Elements("HjCollection"), catalog.FyTables.ZjHz().FyItems, false, false);
                XElement hjItem = parent.Element("HjCollection");
                if (hjItem != null)
                {
                    XAttribute nameAttribute = hjItem.Attribute("Name");
                    if (!string.IsNullOrEmpty(hjItem.AttribAsString("Name")))
                    {
                        this.AppendFyTable(parent.Elements("HjCollection").Elements(), FyListExtension.FindFyItemByMc(catalog.FyTables.ZjHz().FyItems, nameAttribute.Value).FyItems, false, false);
                    }
                }
                this.AppendFyTable(parent.Elements("PriceCollection"), catalog.FyTables.ZjHz().FyItems, false, false);
            }
        }

        /// <summary>
        /// Name and JJLX are set only when infoItem exists. The Gcms values and the Zsm step are
        /// still attempted without it.
        /// </summary>
        public void ImportGcInfo(Document doc, XElement infoItem)
        {
            if (infoItem != null)
            {
                doc.Name = infoItem.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(249204));
                doc.GcInfo.JJLX = infoItem.AttribAsString("My_JJLX");
            }
            // Runs even when infoItem is null; ImportGcmsValues then finds no element to read.
            ImportGcmsValues(doc, infoItem);
            SetZsm(doc, infoItem, ResourceStrings.StringTable.lCt3WjtfUFd(254678));
        }

        /// <summary>
        /// The second field uses the same looked-up key for both the target field name and the
        /// source attribute name.
        /// </summary>
        public void ImportGcmsValues(Document doc, XElement infoItem)
        {
            XElement gcmsItem = infoItem?.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254880));
            if (gcmsItem != null)
            {
                ((Gcms)doc.Gcms).Gcgk.SetValueAs<string>("RDDW", gcmsItem.AttribAsString("kssc_Jsdw"));//建设单位    
                ((Gcms)doc.Gcms).Gcgk.SetValueAs<string>(ResourceStrings.StringTable.lCt3WjtfUFd(254916), gcmsItem.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(254916)));
            }
        }
    }
}
