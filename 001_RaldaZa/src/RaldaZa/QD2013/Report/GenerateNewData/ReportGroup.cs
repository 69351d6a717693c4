/*
 * Keeps a tree of report groups and report items in step with an XML element tree. The constructor
 * builds the tree recursively from "groupDirectory" and "reportConfig" child elements. Each
 * group's Directory is resolved against its parent's resolved Directory. The add, remove and move
 * methods change the XML element and the matching in-memory list together, and they return false
 * when there is nothing to act on. UpdateName and UpdateDirectory rebuild Directory down the child
 * tree after a rename.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    /// <summary>
    /// 报表项组
    /// </summary>
    public class ReportGroup
    {
        /// <summary>
        /// The element this group mirrors. It is null when the group is built without one, and then
        /// the add and remove methods return false.
        /// </summary>
        public XElement XElement { get; set; }
        public ReportGroup(XElement element = null, string parentDirectory = null)
        {
            // The lists are created before the null check, so a group built without an element
            // still has empty, non-null collections.
            ReportItems = new List<ReportItem>();
            ChildGroups = new List<ReportGroup>();
            if (element != null)
            {
                XElement = element;
                GroupName = element.AttribAsString("groupName");
                Directory = element.AttribAsString("directory");
                Active = element.AttribAs<bool>("active", false);
                // If the parent is "reports" and the group's own value is "sales", Directory
                // becomes Path.Combine("reports", "sales"). If the group's own value is empty, it
                // takes the parent's Directory unchanged.
                if (!string.IsNullOrEmpty(parentDirectory))
                {
                    if (string.IsNullOrEmpty(Directory))
                    {
                        Directory = parentDirectory;
                    }
                    else
                    {
                        Directory = Path.Combine(parentDirectory, Directory);
                    }
                }
                // Each child gets this group's already-resolved Directory, so paths build up level
                // by level down the tree.
                foreach (XElement item in element.Elements("groupDirectory"))
                {
                    ChildGroups.Add(new ReportGroup(item,Directory));
                }
                foreach (XElement item in element.Elements("reportConfig"))
                {
                    ReportItems.Add(new ReportItem(item));
                }
            }
        }

        public bool AddReportItem(ReportItem item)
        {
            if (item != null)
            {
                if (XElement == null)
                {
                    return false;
                }
                // The generated element is attached to both the item and this group's element, so
                // later remove and move calls can find it through item.XElement.
                XElement element = item.GenReportItemXElement();
                item.XElement = element;
                XElement.Add(element);
                ReportItems.Add(item);
                return true;
            }

            return false;
        }

        public bool AddReportGroup(ReportGroup item)
        {
            if (item != null)
            {
                if (XElement == null)
                {
                    return false;
                }
                XElement element = item.GenReportGroupXElement();
                item.XElement = element;
                XElement.Add(element);
                // Uses the same combining rule as the constructor. It runs after the element is
                // generated, and the new group's own ChildGroups are not re-resolved here.
                if (!string.IsNullOrEmpty(Directory))
                {
                    if (string.IsNullOrEmpty(item.Directory))
                    {
                        item.Directory = Directory;
                    }
                    else
                    {
                        item.Directory = Path.Combine(Directory, item.Directory);
                    }
                }
                ChildGroups.Add(item);
                return true;
            }

            return false;
        }

        public bool RemoveReportItem(ReportItem item)
        {
            if (item != null)
            {
                if (XElement == null)
                {
                    return false;
                }
                // Removing the element detaches it from whatever parent holds it. The list entry
                // is removed only if present, and the method returns true even when the item was
                // not in this group.
                if (item.XElement != null)
                {
                    item.XElement.Remove();
                }
                if (ReportItems.Contains(item))
                {
                    ReportItems.Remove(item);
                }
                return true;
            }

            return false;
        }

        public bool MoveUp(ReportItem item)
        {
            if (item != null)
            {
                if (item.XElement == null)
                {
                    return false;
                }
                // PreviousNode is any sibling node, not only reportConfig elements. The item is
                // reinserted just before that node.
                XNode node = item.XElement.PreviousNode;
                if (node == null)
                {
                    return false;
                }
                item.XElement.Remove();
                node.AddBeforeSelf(item.XElement);
                if (ReportItems.Contains(item))
                {
                    // Items [A,B,C] with B moved up: the index goes from 1 to 0 and the list
                    // becomes [B,A,C]. For the first item the index drops to -1, so the list stays
                    // unchanged.
                    int index = ReportItems.IndexOf(item);
                    index--;
                    if (index >= 0)
                    {
                        ReportItems.Remove(item);
                        ReportItems.Insert(index, item);
                    }
                }
                return true;
            }

            return false;
        }

        public bool MoveDow(ReportItem item)
        {
            if (item != null)
            {
                if (item.XElement == null)
                {
                    return false;
                }
                // Mirrors MoveUp, using the next sibling node and inserting after it.
                XNode node = item.XElement.NextNode;
                if (node == null)
                {
                    return false;
                }
                item.XElement.Remove();
                node.AddAfterSelf(item.XElement);
                if (ReportItems.Contains(item))
                {
                    int index = ReportItems.IndexOf(item);
                    index++;
                    // Items [A,B,C] with B moved down: the index becomes 2, which is below the
                    // count of 3. Removing B gives [A,C], and inserting at 2 gives [A,C,B].
                    if (index < ReportItems.Count)
                    {
                        ReportItems.Remove(item);
                        ReportItems.Insert(index, item);
                    }
                }
                return true;
            }

            return false;
        }

        public string GroupName { get; set; }
        public string Directory { get; set; }
        public bool Active { get; set; }
        public List<ReportItem> ReportItems { get; set; }
        public List<ReportGroup> ChildGroups { get; set; }

        /// <summary>
        /// Directory and GroupName must be non-null, and Directory must end with GroupName. With
        /// "root/Old", "Old" and a label of "New", the tail is replaced to give "root/New".
        /// </summary>
        public bool UpdateName(string label)
        {
            if (!Directory.EndsWith(GroupName))
            {
                return false;
            }
            Directory = Directory.Remove(Directory.Length - GroupName.Length, GroupName.Length) + label;
            GroupName = label;
            if (XElement != null)
            {
                XElement.SetAttributeValue("groupName", GroupName);
                XElement.SetAttributeValue("directory", GroupName);
            }
            // Each child rebuilds its Directory from its own XML attribute, combined with this
            // group's new Directory.
            foreach (ReportGroup item in ChildGroups)
            {
                item.UpdateDirectory(Directory);
            }
            return true;
        }

        public void UpdateDirectory(string parentDirectory = null)
        {
            // Reads the directory attribute back from XElement, so XElement must be non-null. The
            // in-memory value is discarded and rebuilt with the constructor's rule.
            Directory = XElement.AttribAsString("directory");
            if (!string.IsNullOrEmpty(parentDirectory))
            {
                if (string.IsNullOrEmpty(Directory))
                {
                    Directory = parentDirectory;
                }
                else
                {
                    Directory = Path.Combine(parentDirectory, Directory);
                }
            }
            foreach (ReportGroup item in ChildGroups)
            {
                item.UpdateDirectory(Directory);
            }
        }

        /// <summary>
        /// Follows the same steps as RemoveReportItem, applied to ChildGroups instead of
        /// ReportItems.
        /// </summary>
        public bool RemoveReportGroup(ReportGroup item)
        {
            if (item != null)
            {
                if (XElement == null)
                {
                    return false;
                }
                if (item.XElement != null)
                {
                    item.XElement.Remove();
                }
                if (ChildGroups.Contains(item))
                {
                    ChildGroups.Remove(item);
                }
                return true;
            }

            return false;
        }
    }
}
