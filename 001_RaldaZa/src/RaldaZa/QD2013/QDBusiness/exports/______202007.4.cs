using System;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness.Adjust;

using RaldaZa.QD2013.Common.DB;
using RaldaZa.QD2013.Common.Util;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
#if SECOND_COPY
        public bool IsZb { get; set; }
#endif

        void AddElement(XElement gcfb, string name, string value)
        {
            XElement element = CreateAndGetElement(gcfb, "元素");
            SetElementValue(element, "名称", name);
            SetElementValue(element, "元素代码", value);
        }
        void SetGcfbxx(XElement Gcfb, Dxgc gc = null, int count = 0)
        {
            try
            {
                SetElementValue(Gcfb, "序号", count);
                SetElementValue(Gcfb, "元素代码", gc == null ? "" : gc.key);
                // In tender-template mode (IsZb) the total is always written as 0; otherwise
                // totalPrice is converted from its stored long form by LongToDoubleTwo.
                SetElementValue(Gcfb, "合价", gc == null ? 0d : IsZb ? 0d : ExConvertUtil.LongToDoubleTwo(gc.totalPrice));
                SetElementValue(Gcfb, "备注", "");
                // With no section, or one with no catalogs, no 序列 and no PreInitValues, a single
                // empty 单位工程表 with number 0 is still written.
                if (gc == null || (gc.Catalogs.Count == 0 && gc.序列.Count == 0
                    && gc.PreInitValues.Count == 0))
                {
                    XElement Items_node = CreateAndGetElement(Gcfb, "单位工程表");
                    Setdwgxx(Items_node, null, 0);
                }
                else if (gc != null && gc.PreInitValues.Count > 0)
                {
                }
                else
                {
                    // Unit projects are numbered from 1 in catalog order, e.g. three catalogs give
                    // 1, 2, 3.
                    int sort = 1;
                    foreach (var item in gc.Catalogs)
                    {
                        XElement Items_node = CreateAndGetElement(Gcfb, "单位工程表");
                        Setdwgxx(Items_node, item, sort);
                        sort += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrowing prefixes the method name to the message but drops the original stack
                // trace.
                throw new Exception("SetGcfbxx" + ex.Message);
            }
        }

        /// <summary>
        /// Returns "" when the catalog is null or no overview item matches the key.
        /// </summary>
        string GetKey(string key, Dwgc catalog)
        {
            GcgkItem item;
            if (catalog != null)
            {
                item = ((Gcms)catalog.dlg).Gcgk.Find((p) => key == p.key);
            }
            else
            {
                return "";
            }
            if (item != null)
            {
                return item.ToString();
            }
            else
            {
                return "";
            }
        }
    }
}
