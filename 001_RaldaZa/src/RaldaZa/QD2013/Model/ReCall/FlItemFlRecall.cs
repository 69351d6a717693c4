/*
 * Saves and restores custom rates on the FlItems tree of an FlTable. Store walks the tree
 * recursively and records Fl in _flDic for each leaf item whose Fl differs from XtFl, keyed by its
 * slash-joined path of Mc names. ReCall walks the tree the same way and writes stored values back
 * onto items whose path matches. The dictionary is shared between the two methods, so Store must
 * run before ReCall for anything to be restored.
 */
using System;
using System.Collections.Generic;
namespace RaldaZa.QD2013.Model.ReCall
{
    /// <summary>
    /// 分项费率书 -> 还原 分项费率
    /// </summary>
    public class FlItemFlRecall : ElementRecall<FlTable>
    {
        /// <summary>
        /// Path keys compare case-insensitively, so "A/b" and "a/B" count as the same key; Add in
        /// Store throws if two leaves produce an equal key.
        /// </summary>
        private Dictionary<string, double> _flDic = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

        #region Recall : Element -> Source

        /// <summary>
        /// 存储源子目费率
        /// </summary>
        protected override void Store()
        {
            FlTable table = Element;
            // Set to null first so the lambda can call itself.
            Action<FlList, string> ForEachItem = null;
            ForEachItem = (lst, parentName) =>
            {
                foreach (var item in lst)
                {
                    string itemKey = string.Empty;
                    if (string.IsNullOrEmpty(parentName))
                    {
                        itemKey = string.Format("{0}", item.Mc);
                    }
                    else
                    {
                        // Example: child "x" under "A" gets key "A/x", and its child "y" gets
                        // "A/x/y".
                        itemKey = string.Format("{0}/{1}", parentName, item.Mc);
                    }

                    //分部分项下子子目的
                    if (item.Fl != item.XtFl && item.Items.Count == 0 && !string.IsNullOrEmpty(itemKey)) _flDic.Add(itemKey, item.Fl);

                    if (item.Items.Count > 0)
                    {
                        ForEachItem(item.Items, itemKey);
                    }
                }
            };
            ForEachItem(table.FlItems, string.Empty);
        }

        #endregion

        #region Recall : Source -> Element

        /// <summary>
        /// 重载自定义费率
        /// </summary>
        protected override void ReCall()
        {
            FlTable table = Element;
            Action<FlList, string> ForEachItem = null;
            ForEachItem = (lst, parentName) =>
            {
                foreach (FlItem item in lst)
                {
                    string itemKey = "";
                    if (string.IsNullOrEmpty(parentName))
                    {
                        itemKey = string.Format("{0}", item.Mc);
                    }
                    else
                    {
                        itemKey = string.Format("{0}/{1}", parentName, item.Mc);
                    }

                    double value;
                    // The key is built exactly as in Store, so paths line up; items with no stored
                    // entry keep their current Fl.
                    if (!string.IsNullOrEmpty(itemKey) && _flDic.TryGetValue(itemKey, out value))
                    {
                        item.Fl = value;
                    }

                    if (item.Items.Count > 0)
                    {
                        ForEachItem(item.Items, itemKey);
                    }
                }
            };

            ForEachItem(table.FlItems, "");
        }
        #endregion

    }
}
