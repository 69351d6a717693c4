/*
 * Fills fixed keys on an XElement from one FyItem for the branch-office export, through SetValue
 * and the GetFyItem helpers. The seven methods follow one pattern. A null item gets fixed
 * defaults: an empty string for the keys paired with GetFyItemValue and GetFyItemDwName, and "0"
 * for the others. A non-null item gets values computed from itself and its parent. writeShgcje
 * writes five keys; the other six write the same four keys in the same way and differ only in
 * their exception message. The methods keep no state of their own, so their calling order does not
 * matter to this code.
 */
using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 分局导出
    /// </summary> 
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// Only this writer also sets key "AXAnC+tmxLhV7Qqj1CS7", taken from GetFyItemValue. Its
        /// other four keys match the writers below.
        /// </summary>
        private void writeShgcje(System.Xml.Linq.XElement shgcjeNode, FyItem fyItem)
        {
            try
            {
                // Both branches write every key, so the element receives the same set of keys
                // whether or not an item is given. Only the values differ.
                if (fyItem == null)
                {
                    // Defaults for a missing item. Key "dq+NwPX8l8488Re0PxbB" gets "0" here,
                    // although with an item it receives GetFyItemAddMoneyName.
                    this.SetValue(shgcjeNode, "AXAnC+tmxLhV7Qqj1CS7", "");
                    this.SetValue(shgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(shgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(shgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(shgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    // This branch writes the keys in a different order than the null branch. Each
                    // key is still set exactly once.
                    this.SetValue(shgcjeNode, "AXAnC+tmxLhV7Qqj1CS7", this.GetFyItemValue(fyItem));
                    this.SetValue(shgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(shgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(shgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    // The conditional yields ParentFyItem unchanged, so an item without a parent
                    // passes null to GetFyItemMoneyPF. The result for that case comes from
                    // GetFyItemMoneyPF, not from this method. The item and its parent are both
                    // read with 2 as the second argument.
                    this.SetValue(shgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                // Any exception from SetValue or the helpers is replaced by a new Exception with
                // this message and no inner exception. A null ParentFyItem does not throw in this
                // method, because only the parent reference is read.
                throw new System.Exception("分局章节颗粒写表时数据异常");
            }
        }
        /// <summary>
        /// Same four keys and value sources as writeShgcje, without the GetFyItemValue key. Only
        /// the exception message tells a failure here apart from one in writeShgcje1 or
        /// writeXmgcje1.
        /// </summary>
        private void writeXmgcje(System.Xml.Linq.XElement xmgcjeNode, FyItem fyItem)
        {
            try
            {
                if (fyItem == null)
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    // An item whose ParentFyItem is null passes null to GetFyItemMoneyPF, as in
                    // writeShgcje.
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                throw new System.Exception("分局项目颗粒写表时数据异常");
            }
        }
        /// <summary>
        /// Body is identical to writeXmgcje. A change to the key set or defaults has to be repeated
        /// in each of these copies to keep the output alike.
        /// </summary>
        private void writeShgcje1(System.Xml.Linq.XElement shgcjeNode, FyItem fyItem)
        {
            try
            {

                if (fyItem == null)
                {
                    this.SetValue(shgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(shgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(shgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(shgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    this.SetValue(shgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(shgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(shgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    this.SetValue(shgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                // This message is unique to writeShgcje1, so it identifies the failing writer.
                throw new System.Exception("分局独立费颗粒写表时数据异常");
            }
        }
        /// <summary>
        /// Same body as writeXmgcje and writeShgcje1; only the exception text differs.
        /// </summary>
        private void writeXmgcje1(System.Xml.Linq.XElement xmgcjeNode, FyItem fyItem)
        {
            try
            {

                if (fyItem == null)
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                // This message is unique to writeXmgcje1.
                throw new System.Exception("分局其他费用颗粒写表时数据异常");
            }
        }
        /// <summary>
        /// writeXmgcje2, writeXmgcje3 and writeXmgcje4 have identical bodies and an identical
        /// exception message.
        /// </summary>
        private void writeXmgcje2(System.Xml.Linq.XElement xmgcjeNode, FyItem fyItem)
        {
            try
            {

                if (fyItem == null)
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                // writeXmgcje3 and writeXmgcje4 throw the same text, so a caller cannot tell from
                // the message which of the three failed.
                throw new System.Exception("分局费用颗粒写表时数据异常");
            }
        }
        /// <summary>
        /// Copy of writeXmgcje2. The same key writes apply for a null item and for an item with or
        /// without a parent.
        /// </summary>
        private void writeXmgcje3(System.Xml.Linq.XElement xmgcjeNode, FyItem fyItem)
        {
            try
            {

                if (fyItem == null)
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                throw new System.Exception("分局费用颗粒写表时数据异常");
            }
        }
        /// <summary>
        /// Copy of writeXmgcje2. Its output for a given item matches the other four-key writers.
        /// </summary>
        private void writeXmgcje4(System.Xml.Linq.XElement xmgcjeNode, FyItem fyItem)
        {
            try
            {

                if (fyItem == null)
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", "");
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", "0");
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", "0");
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", "0");
                }
                else
                {
                    this.SetValue(xmgcjeNode, "LVTz/sJANh8FwO47EPOF", this.GetFyItemDwName(fyItem));
                    this.SetValue(xmgcjeNode, "dq+NwPX8l8488Re0PxbB", this.GetFyItemAddMoneyName(fyItem));
                    this.SetValue(xmgcjeNode, "5wYK+h/aMjXjtC8OimKI", this.GetFyItemMoneyPF(fyItem, 2));
                    // For an item without a parent, null reaches GetFyItemMoneyPF here as in every
                    // writer above.
                    this.SetValue(xmgcjeNode, "YggIYcJ+hYlWOSEvGOCM", this.GetFyItemMoneyPF(fyItem.ParentFyItem == null ? null : fyItem.ParentFyItem, 2));
                };
            }
            catch
            {
                throw new System.Exception("分局费用颗粒写表时数据异常");
            }
        }
    }
}
