/*
 * Keeps two item lists of a Dwgc in step when an item is deleted. HsDelete picks the direction
 * from the list type the helper was built with. Deleting from the Fbfx list removes the Cs items
 * that the deleted items name in their semicolon-separated Tj field. Deleting from any other list
 * strips the deleted codes from the tags of the Fbfx items that reference them. Both paths resolve
 * the Dwgc above the workspace's active catalog and add a memento to the monitor before each
 * change.
 */
namespace RaldaZa.QD2013.QDBusiness
{
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class HsSynchronizeHelper
    {
        private IDocumentWorkspace workspace;
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves both fields at
        /// their defaults, yet HsDelete reads them.
        /// </summary>
        private XmListType xmListType;

        public HsSynchronizeHelper()
        {
        }

        public HsSynchronizeHelper(IDocumentWorkspace workspace, XmListType xmListType)
        {
            this.workspace = workspace;
            this.xmListType = xmListType;
        }

        public bool HsDelete(XmItem xm, GenAndSetMementoMonitor mt)
        {
            // Returns true on every path, so the result carries no success information.
            if (this.xmListType == XmListType.Fbfx)
            {
                this.DeleteLinkedCsItems(xm, mt);
            }
            else
            {
                this.ClearFbfxTags(xm, mt);
            }
            return true;
        }

        private bool ClearFbfxTags(XmItem xmItem, GenAndSetMementoMonitor mt)
        {
            Dwgc currentDwgc = this.workspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            List<XmItem> fxItems = currentDwgc.GetXmItems(XmListType.Fbfx, true, true);
            List<string> list2 = new List<string>();
            // A Qdx item stands for its children, so the children's BH codes are cleared; any
            // other item contributes only its own BH.
            if (xmItem.IsQdx())
            {
                list2 = xmItem.XmItems.Select<XmItem, string>(i => i.BH).ToList<string>();
            }
            else
            {
                list2.Add(xmItem.BH);
            }
            foreach (string bh in list2)
            {
                // Matching is exact per token: Tj "A1; B2" is split on ';' and trimmed, so bh "B2"
                // matches but "B" does not.
                fxItems.Where<XmItem>(i => !string.IsNullOrEmpty(i.Tj) && i.Tj.Split(new char[] { ';' }).Any<string>(p => p.Trim() == bh)).ToList<XmItem>().ForEach(delegate (XmItem i) {
                    // The memento is captured before any tag changes so the old values can be
                    // restored; it is added even when no tag contains bh.
                    mt.Add(i.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                    if (!string.IsNullOrEmpty(i.CgTag) && i.CgTag.Contains(bh))
                    {
                        // Replace removes every occurrence of bh as a substring, and the name
                        // paired with the tag is cleared along with it.
                        i.CgTag = i.CgTag.Replace(bh, "");
                        i.CgName = "";
                    }
                    if (!string.IsNullOrEmpty(i.GrTag) && i.GrTag.Contains(bh))
                    {
                        i.GrTag = i.GrTag.Replace(bh, "");
                    }
                    if (!string.IsNullOrEmpty(i.CyTag) && i.CyTag.Contains(bh))
                    {
                        i.CyTag = i.CyTag.Replace(bh, "");
                        i.CyName = "";
                    }
                });
            }
            return true;
        }

        private void DeleteLinkedCsItems(XmItem xmItem, GenAndSetMementoMonitor mt)
        {
            if (xmItem == null)
            {
                return;
            }
            // Resolves the nearest Dwgc above the active catalog, so this also works when a child
            // node is active; ClearFbfxTags resolves it the same way.
            Dwgc activeCatalog = ((QObject)this.workspace.ActiveCatalog).ReversalParent<Dwgc>(true);
            List<XmItem> csItems = activeCatalog.GetXmItems(XmListType.Cs, true, true);
            List<XmItem> fxItems = activeCatalog.GetXmItems(XmListType.Fbfx, true, true);
            Action<XmItem> action = delegate (XmItem de) {
                string[] strArray = de.Tj.Split(new char[] { ';' });
                for (int index = 0; index < strArray.Length; index++)
                {
                    string gnhstj = strArray[index];
                    // The Cs lookup compares the trimmed token exactly, but related items are
                    // counted by substring match on their whole Tj, and only Dex items count.
                    XmItem item = csItems.FirstOrDefault<XmItem>(c => c.BH == gnhstj.Trim());
                    IEnumerable<XmItem> related = fxItems.Where<XmItem>(i => i.IsDex()).Where<XmItem>(i => i.Tj.Contains(gnhstj.Trim()));
                    if (item == null)
                    {
                        continue;
                    }
                    // If at most one Fbfx Dex item references the token, the Cs item is deleted;
                    // e.g. Tj "C1" on two Dex items gives a count of 2, so C1 stays and both it
                    // and de are marked uncalculated instead.
                    if (related.Count<XmItem>() <= 1)
                    {
                        mt.Add(item.GenerateMemento(MementoKind.Delete, new string[0]));
                        item.RemoveThis();
                    }
                    else
                    {
                        item.SetCalced(false, true);
                        de.SetCalcState(false);
                    }
                }
            };
            // A Qdx item passes each child to the action without checking IsDex; other items are
            // handled only when they are Dex themselves.
            if (xmItem.IsQdx())
            {
                XmList xmList = (XmList) xmItem.XmItems;
                if (xmList.Count > 0)
                {
                    using (IEnumerator<XmItem> enumerator = xmList.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            action(enumerator.Current);
                        }
                    }
                }
            }
            else if (xmItem.IsDex())
            {
                action(xmItem);
            }
        }
    }
}
