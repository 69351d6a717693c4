/*
 * Builds a Document from an XML element holding imported guide data. It sets the document header
 * first, then walks each 承载力计算依据 child as a Dxgc item and each of its 单位 children as a Dwgc unit.
 * For each unit it fills the fee tables, 分项 sections and measure items, using that unit's resource
 * list. Item amounts are summed into the document total, which is then written to the project
 * summary before the guide information is read and the document is finalised.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public class 导入云南导则 : YnDzTranf, IFjDzTranf
    {
        public Document GenerateDocument(XElement element)
        {
            Document gcms = null;
            string proName = null;
            int index;

            // The flag is true when the DzType attribute contains "YnDz", and it is set before any
            // data is read.
            IsImportYnDz = element.AttribAsString("DzType").Contains("YnDz");

            #region 标准化文档类型对象

            gcms = new Document();

            gcms.FirstGuideIdent = true;
            gcms.Info.Province = AppSetting.CurProvince;
            #endregion
            using (var it = element.Elements("承载力计算依据").GetEnumerator())
            {
                #region 读取对象数据
                gcms.Name = element.AttribAsString("名称");
                // A missing zjdx attribute counts as false, so the price type falls back to 总价.
                if (element.AttribAs<Boolean>("zjdx", false))
                    gcms.GcInfo.JJLX = "暂估价";
                else
                    gcms.GcInfo.JJLX = "总价";
                SetDateByAddInfo(gcms, element.Element("编制日期"));
                proName = "Project";


                #region 读取项目对象  
                index = 1;
                while (it.MoveNext())
                {
                    XElement xmel = it.Current;

                    // proName is never reset, so each item, unit and section adds another "--n"
                    // suffix. For example, the first section of the first unit becomes
                    // "Project--1--1--1", and the next section then becomes "Project--1--1--1--2".
                    proName = proName + "--" + index;
                    index++;
                    Dxgc xm = gcms.NewItem();
                    xm.Name = xmel.AttribAsString("名称");
                    xm.JE = xmel.AttribAs<double>("JE", 0);

                    // The document total is the sum of the items' JE attributes, with a missing
                    // attribute counted as 0. Unit amounts are not added into it.
                    gcms.JE = gcms.JE + xm.JE;


                    #region 读取单位对象
                    int dw_index = 1;
                    foreach (XElement dwel in xmel.Elements("单位"))
                    {
                        proName = proName + "--" + dw_index;
                        dw_index++;
                        Dwgc dw = xm.NewItem();
                        dw.Name = dwel.AttribAsString("名称");
                        dw.JE = dwel.AttribAs<double>("JE", 0);
                        // A missing 工程费率 attribute is passed to GetRation as 0.
                        dw.Info.Ration = GetRation(dwel.AttribAs<int>("工程费率", 0));



                        #region 读取资源列表数据
                        // The resource list is read once per unit and shared by the 分项 records and
                        // the measure items below.
                        var ziyuanlist = GetAllResource(dwel.Element("资源数据"));
                        #endregion

                        #region 读取费用数据
                        XElement fyel = dwel.Element("费用"); ;
                        this.AppendFyTable(fyel, dw.FyTables.ZjHz(), true);
                        #endregion

                        #region 读取分项数据
                        int fx_index = 1;
                        foreach (var fxel in dwel.Element("分项数据").Elements("分项"))
                        {
                            if (fxel != null)
                            {
                                proName = proName + "--" + fx_index;
                                fx_index++;
                                Fxgc fx = dw.NewItem();
                                fx.Name = fxel.AttribAsString("名称");
                                // The fee table is looked up with the accumulated proName before
                                // the records are appended, and UpdateJe then recomputes the
                                // section amount.
                                DocumentUntils.GetFybForDxgcByDz(fx, CxProjectData, proName);
                                AppendXms(fx, fxel.Elements("记录"), fx.XmItems, ziyuanlist, null);
                                fx.UpdateJe();
                            }
                        }
                        #endregion

                        #region 读取措施数据
                        XElement csfyel = dwel.Element("CsFy");
                        XElement csfyTable = csfyel.Element("FyTable");
                        // A nested FyTable element is used when present; otherwise the CsFy
                        // element itself is read as the table.
                        if (csfyTable != null)
                            this.AppendFyTable(csfyTable, dw.FyTables.FyCs(), true);
                        else
                            this.AppendFyTable(csfyel, dw.FyTables.FyCs(), true);

                        XElement csfxel = dwel.Element("CsData").Element("CsFx");
                        if (csfxel != null)
                        {
                            string csFxName = csfxel.AttribAsString("名称");
                            // An existing section with the same name is reused, so the measure
                            // items join it instead of creating a duplicate. A new section is
                            // created only when none matches.
                            Fxgc csfx = dw.FindCatalog<Fxgc>(ElementType.Fx, p => p.Name == csFxName, true);
                            if (csfx == null)
                            {
                                csfx = dw.NewItem();
                                csfx.Name = csFxName;
                            }
                            AppendXms(csfx, csfxel.Elements("CsItem"), csfx.CsItems, ziyuanlist, null);
                            csfx.UpdateJe();
                        }
                        #endregion

                        XElement sgzzcs = dwel.Element("施工组织措施");
                        this.AppendFyTable(sgzzcs, dw.FyTables.Qtfy(), true);
                        XElement dzcs = dwel.Element("二次搬运措施");
                        this.AppendFyTable(dzcs, dw.FyTables.Zlj(), true);
                        XElement fcjdzjgcs = dwel.Element("二次搬运措施");
                        this.AppendFyTable(fcjdzjgcs, dw.FyTables.Clzgdj(), true);
                        XElement jrsyzfcs = dwel.Element("冬雨季施工措施");
                        this.AppendFyTable(jrsyzfcs, dw.FyTables.Zygczgj(), true);
                        XElement itemcs = dwel.Element("临时设施措施");
                        this.AppendFyTable(itemcs, dw.FyTables.Zcbfwf(), true);
                    }

                    #endregion
                }
                #endregion

                // Gczj always receives the summed total. Zbkzj receives the same value only when
                // IsZbKzj is set.
                gcms.Gcms.Gcgk.SetValueAs<double>("Gczj", gcms.JE);
                if (IsZbKzj)
                    gcms.Gcms.Gcgk.SetValueAs<double>("Zbkzj", gcms.JE);

                #region 读取导则信息
                DocumentUntils.读取导则信息表(gcms, CxProjectData);
                // This is called last, after the guide information has been read into the
                // document.
                gcms.OnAfterNewDocument();
                #endregion
                #endregion

                return gcms;

            }
        }
    }
}
