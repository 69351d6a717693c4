/*
 * Builds one XML "Row" per catalog entry for export, and derives a sequence label from a fee-item
 * tree. addRow writes the row's number, name, amounts and unit text, advances the caller's
 * counter, then passes the catalog's items to one of two item writers based on pricing type and
 * kind.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
        void addRow(GcCatalog cata, XElement xe, ref int fxBh, Fxgc fxgc)
        {
            var row = this.AddElement(xe, "Row");
            this.AddNumberAttribute(row, "费项序号", fxBh);
            this.AddAttribute(row, "Name", cata.Name);

            // Measure-type kinds write zero for both amounts instead of the catalog's fee totals.
            if (this.Kind.Contains("措施"))
            {
                this.AddNumberAttribute(row, "不含规费管理费金额", 0d);
                this.AddNumberAttribute(row, "金额", 0d);
            }
            else
            {
                this.AddNumberAttribute(row, "不含规费管理费金额", cata.GetFyJe("分部分项工程费总价"));
                this.AddNumberAttribute(row, "金额", cata.GetFyJe("总造价"));
            }

            string bz = cata.Bz;
            const string subCateogryPattern = "{0}.{1}";

            // Appends "index.name" of fxgc, after a space when bz has text: bz "A", index 2, name
            // "Roof" gives "A 2.Roof".
            if (cata is ZFxgc)
            {
                int index = fxgc.IndexInList();
                if (String.IsNullOrEmpty(bz))
                    bz = String.Format(subCateogryPattern, index, fxgc.Name);
                else
                    bz = String.Format("{0} {1}.{2}", bz, index, fxgc.Name);
            }

            this.AddAttribute(row, "单位", bz);
            // Incremented only after writing, so the next call numbers the next row.
            fxBh++;

            if (this.ProjectDoc.GcInfo.JJLX == "清单计价" && this.Kind.Contains("分部分项"))
            {
                this.MrurMzMmDyu(row, (XmList)cata.XmItems);
            }
            else
            {
                this.mofrMMFEpj9(row, (XmList)cata.XmItems);
            }
        }

        void Backup(FyItem preFyItem, ref string xh)
        {
            if (preFyItem == null)
                return;

            //像工程量清单最后一层是编码分类的话，为其余的赋值
            var parent = preFyItem.FyItems.LastOrDefault();
            if (parent == null)
                parent = preFyItem;

            if (parent.FyItems.Count != 0)
            {
                Backup(parent, ref xh);
            }
            else
            {
                // Reached at a childless node, e.g. BH "3" yields "3.1".
                xh = String.Format("{0}.{1}", parent.BH, 1);
            }
        }
    }
}
