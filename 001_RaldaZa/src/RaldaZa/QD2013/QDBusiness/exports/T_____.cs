/*
 * Writes a project's calculated and fee values into XML elements for export: project-wide
 * settings, the construction project's totals and two child sections. F_输出建设项目 writes the top
 * totals, then adds a 单项工程 node filled by F_输出工程汇总 and a 单位工程 node filled by F_输出专业表. Both section
 * writers read 取工程汇总方式 to choose between writing the whole Dwgc as one entry and writing each of
 * its catalogs separately. Missing input yields zero values rather than missing elements.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Commands;

using ShareDotNet.Utils;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.IO;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model.江苏;
using RaldaZa.QD2013.Model.重庆;

using RaldaZa.QD2013.QDBusiness.netService;
using System.Data.SQLite;
using ShareDotNet.LJQ.Conver;
using System.Xml.Linq;
using DevExpress.XtraRichEdit;


namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
        /// <summary>
        /// The 22 settings are filled in pairs from ten calculated keys. Settings 01 and 02 both
        /// take 计算项01, and 计算项03 feeds four settings (05, 06, 11 and 12). Without calculated info,
        /// both branches still write all 22 settings, here as 0.
        /// </summary>
        private void F_输出工程设置(XElement a, XmItem b)
        {
            ICalcedInfo c = b.CalcedInfo;
            if (c != null)
            {
                写入值(a, "设置项01", 取计算值(c, "计算项01"));
                写入值(a, "设置项02", 取计算值(c, "计算项01"));
                写入值(a, "设置项03", 取计算值(c, "计算项02"));
                写入值(a, "设置项04", 取计算值(c, "计算项02"));
                写入值(a, "设置项05", 取计算值(c, "计算项03"));
                写入值(a, "设置项06", 取计算值(c, "计算项03"));
                写入值(a, "设置项07", 取计算值(c, "计算项04"));
                写入值(a, "设置项08", 取计算值(c, "计算项04"));
                写入值(a, "设置项09", 取计算值(c, "计算项05"));
                写入值(a, "设置项10", 取计算值(c, "计算项05"));
                写入值(a, "设置项11", 取计算值(c, "计算项03"));
                写入值(a, "设置项12", 取计算值(c, "计算项03"));
                写入值(a, "设置项13", 取计算值(c, "计算项06"));
                写入值(a, "设置项14", 取计算值(c, "计算项06"));
                写入值(a, "设置项15", 取计算值(c, "计算项07"));
                写入值(a, "设置项16", 取计算值(c, "计算项07"));
                写入值(a, "设置项17", 取计算值(c, "计算项08"));
                写入值(a, "设置项18", 取计算值(c, "计算项08"));
                写入值(a, "设置项19", 取计算值(c, "计算项09"));
                写入值(a, "设置项20", 取计算值(c, "计算项09"));
                写入值(a, "设置项21", 取计算值(c, "计算项10"));
                写入值(a, "设置项22", 取计算值(c, "计算项10"));
            }
            else
            {
                写入值(a, "设置项01", 0d);
                写入值(a, "设置项02", 0d);
                写入值(a, "设置项03", 0d);
                写入值(a, "设置项04", 0d);
                写入值(a, "设置项05", 0d);
                写入值(a, "设置项06", 0d);
                写入值(a, "设置项07", 0d);
                写入值(a, "设置项08", 0d);
                写入值(a, "设置项09", 0d);
                写入值(a, "设置项10", 0d);
                写入值(a, "设置项11", 0d);
                写入值(a, "设置项12", 0d);
                写入值(a, "设置项13", 0d);
                写入值(a, "设置项14", 0d);
                写入值(a, "设置项15", 0d);
                写入值(a, "设置项16", 0d);
                写入值(a, "设置项17", 0d);
                写入值(a, "设置项18", 0d);
                写入值(a, "设置项19", 0d);
                写入值(a, "设置项20", 0d);
                写入值(a, "设置项21", 0d);
                写入值(a, "设置项22", 0d);
            }
        }

        /// <summary>
        /// b defaults to null. In that case only the two totals are written, as 0, and neither
        /// child node is added.
        /// </summary>
        private void F_输出建设项目(XElement a, Dwgc b = null)
        {
                if ( b != null)
                {
                        // The project total is the single-project total, which already includes
                        // the provisional-price amount.
                        写入值( a, "工程项目总金额"
                                 , 取费用值( b, "单项工程总金额")
                                );
                        // The unit total comes from the 计算项07 fee key, the same key F_输出专业表 uses
                        // for its own unit total.
                        写入值( a, "单位工程总金额"
                                , 取费用值( b, "计算项07")
                                );

                        // The summary node is added before the professional node, so the children
                        // appear in that order.
                        XElement 汇总节点 = 添加子节点( a, "单项工程");
                        F_输出工程汇总( 汇总节点, b);

                        XElement 专业节点 = 添加子节点( a, "单位工程");
                        F_输出专业表( 专业节点, b);
                }
                else
                {
                        写入值( a, "工程项目总金额", 0d);
                        写入值( a, "单位工程总金额", 0d);
                }
        }

        private void F_输出工程汇总(XElement a, Dwgc b)
        {
            // This section's 工程项目总金额 is read from 计算项11, not from 单项工程总金额 as in the parent
            // element.
            写入值( a, "工程项目总金额", 取费用值( b, "计算项11"));
            // The delegate captures a, so every entry is written into this same section element.
            Action<GcCatalog> 输出汇总 = delegate(GcCatalog catalog) {
                    输出汇总项( a, catalog);
            };
            // In 单位工程 mode the Dwgc itself is the only entry. Otherwise there is one entry per
            // catalog, and an empty Catalogs list leaves just the total.
            if (取工程汇总方式() == 工程汇总方式.单位工程)
            {
                    输出汇总(b);
                    return;
            }
            // foreach casts each catalog to Fxgc, so a catalog of another type throws
            // InvalidCastException.
            foreach ( Fxgc 分部 in b.Catalogs)
            {
                    输出汇总(分部);
            }
        }

        private void F_输出专业表(XElement a, Dwgc b)
        {
            // These two totals repeat the parent's values from the same fee keys.
            写入值( a, "工程项目总金额", 取费用值( b, "单项工程总金额"));
            写入值( a, "单位工程总金额", 取费用值( b, "计算项07"));
            Action<GcCatalog> 输出专业 = delegate(GcCatalog catalog) {
                    输出专业项( a, catalog);
            };
            // This uses the same mode check as F_输出工程汇总, so both sections cover the same set of
            // entries.
            if (取工程汇总方式() == 工程汇总方式.单位工程)
            {
                    输出专业(b);
                    return;
            }
            foreach ( Fxgc 分部 in b.Catalogs)
            {
                    输出专业(分部);
            }
        }
    }
}
