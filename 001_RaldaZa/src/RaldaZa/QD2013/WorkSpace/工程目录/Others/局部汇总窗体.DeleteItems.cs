/*
 * Prunes the form's project, catalog and fee lists in place: each entry whose BXSM flag is false
 * is removed through its own RemoveThis, while flagged entries stay and, for catalogs and fees,
 * have their child lists pruned the same way. Each method wraps the work in local delegates that
 * walk lists from the last index down.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        #region 删除项目
        void DeleteXmItems(XmList xmItems)
        {
            Action<XmList> DeleteXmItems = delegate(XmList xmItems1)
            {
                // Counting down means that if RemoveThis drops the entry from this list, entries
                // not yet visited keep their indexes; with three items and only the middle one
                // unflagged, i=2 stays, i=1 is removed and i=0 stays.
                for (int i = xmItems1.Count - 1; i >= 0; i--)
                {
                    XmItem qdItem = xmItems1[i];
                    if (!qdItem.BXSM) qdItem.RemoveThis();
                }
            };
            DeleteXmItems(xmItems);
        }
        #endregion
        #region 删除目录
        void DeleteZmlItems(CatalogList<Fxgc> fxgcItems)
        {
            Action<XmList> DeleteXmItems = delegate(XmList xmItems)
            {
                for (int i = xmItems.Count - 1; i >= 0; i--)
                {
                    XmItem qdItem = xmItems[i];
                    if (!qdItem.BXSM) qdItem.RemoveThis();
                }
            };
            // Declared as null first so the anonymous delegate can refer to itself and recurse
            // into nested catalogs.
            Action<CatalogList<Fxgc>> DeleteZmlItems = null;
            DeleteZmlItems = delegate(CatalogList<Fxgc> mlItems)
            {
                for (int i = mlItems.Count - 1; i >= 0; i--)
                {
                    Fxgc ml = mlItems[i];
                    // A flagged catalog survives, but its items and subcatalogs are still pruned;
                    // an unflagged one is removed whole without visiting its children.
                    if (ml.BXSM)
                    {
                        DeleteXmItems(ml.XmItems);
                        DeleteZmlItems(ml.Catalogs);
                    }
                    else ml.RemoveThis();
                }
            };
            Action<CatalogList<Fxgc>> DeleteMlItems = delegate(CatalogList<Fxgc> mlItems)
            {
                for (int i = mlItems.Count - 1; i >= 0; i--)
                {
                    Fxgc ml = mlItems[i];
                    if (ml.BXSM)
                    {
                        DeleteXmItems(ml.XmItems);
                        DeleteZmlItems(ml.Catalogs);
                    }
                    else ml.RemoveThis();
                }
            };
            DeleteMlItems(fxgcItems);
        }
        #endregion
        #region 删除费用
        void DeleteFyItems(FyList fyItems)
        {
            Action<FyList> DeleteFyItems = null;
            DeleteFyItems = delegate(FyList fyItems1)
            {
                for (int i = fyItems1.Count - 1; i >= 0; i--)
                {
                    FyItem fyItem = fyItems1[i];
                    // A flagged fee is kept and only its child fees are pruned, to any depth.
                    if (fyItem.BXSM) DeleteFyItems(fyItem.FyItems);
                    else fyItem.RemoveThis();
                }
            };
            DeleteFyItems(fyItems);
        }
        void DeleteOtherFyItems(FyList fyItems)
        {
            Action<FyList> DeleteFyItems = null;
            DeleteFyItems = delegate(FyList fyItems1)
            {
                for (int i = fyItems1.Count - 1; i >= 0; i--)
                {
                    FyItem fyItem = fyItems1[i];
                    // Same rule as DeleteFyItems: flagged fees are kept and searched, others
                    // removed.
                    if (fyItem.BXSM) DeleteFyItems(fyItem.FyItems);
                    else fyItem.RemoveThis();
                }
            };
            DeleteFyItems(fyItems);
        }
        #endregion
    }
}
