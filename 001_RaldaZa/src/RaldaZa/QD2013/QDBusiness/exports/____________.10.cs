/*
 * Writes a unit project's quantity and per-unit cost into an XML element, then name entries for
 * either the project itself or each of its catalogs, depending on the summary mode.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.QDBusiness.工料单价计算;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness.cv;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        private void 重柱工程量对照表(XElement excel, Dwgc dwgc)
        {
            // Each entry writes a name followed by a fixed zero.
            Action<GcCatalog> action = new Action<GcCatalog>(delegate (GcCatalog cat)
            {
                XmlHelper.SetValue(excel, "Data", cat.gclName, 255);
                XmlHelper.SetValue(excel, "Data", 0.0, 2);
            });
            // Under the 项目 kind, the quantity is written as zero instead of the 工程量 value.
            if (Kind == Xmfl.项目)
            {
                XmlHelper.SetValue(excel, "Data", 0.0, 2);
            }
            else
            {
                XmlHelper.SetValue(excel, "Data", Sw.取小数(dwgc.取费用值("工程量")), 2);
            }
            XmlHelper.SetValue(excel, "Value", Sw.取小数(dwgc.取费用值("单方造价")), 2);
            // In 单位工程 mode only the project's own entry is written, and the return skips its
            // catalogs.
            if (汇总方式 == RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程)
            {
                action(dwgc);
                return;
            }
            using (IEnumerator<Fxgc> enumerator2 = dwgc.Catalogs.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    Fxgc current2 = enumerator2.Current;
                    action(current2);
                }
            }
        }
    }
}
