/*
 * Edits the template XML in root: it reorders entries under a NewPropertyDirInfo element or an
 * Items element, inserts blank Item entries, and sets one attribute of an Item. Each public method
 * takes the first NewIssueDirInfo element and finds the node for nodeId beneath it with
 * SearchInNodes. It then finds the target child in the first matching container with
 * SearchInPropertyNodes or SearchInSelectNodes. After a change it saves the whole document to
 * path, and methods that change order or count also call RefreshTemplate.
 */
namespace RaldaZa.QD2013.Data.Core.Template
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;

    public partial class DirTemplateBll
    {
        /// <summary>
        /// Moves the entry found by id one place earlier among its siblings and returns without
        /// saving when it has no previous sibling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpPropertyTable(string nodeId, string id)
        {
            XElement root = (from q in this.root.Elements("NewIssueDirInfo")
                select q).FirstOrDefault<XElement>();
            IEnumerable<XElement> tables = from q in this.SearchInNodes(root, nodeId).Elements("NewPropertyDirInfo")
                select q;
            XElement element = this.SearchInPropertyNodes(tables.FirstOrDefault<XElement>(), id);
            XNode node = element.PreviousNode;
            if (element == null || node == null)
            {
                return;
            }
            // The previous node already has a parent, so LINQ to XML adds a copy of it after the
            // element. Removing the original finishes the swap: for siblings A, B with B as the
            // target, the order becomes A, B, A and then B, A.
            element.AddAfterSelf(node);
            node.Remove();
            this.root.Save(this.path);
            this.RefreshTemplate();
        }

        /// <summary>
        /// Moves the entry found by id one place later. It mirrors UpPropertyTable, using the next
        /// sibling instead of the previous one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownPropertyTable(string nodeId, string id)
        {
            XElement root = (from q in this.root.Elements("NewIssueDirInfo")
                select q).FirstOrDefault<XElement>();
            IEnumerable<XElement> tables = from q in this.SearchInNodes(root, nodeId).Elements("NewPropertyDirInfo")
                select q;
            XElement element = this.SearchInPropertyNodes(tables.FirstOrDefault<XElement>(), id);
            XNode node = element.NextNode;
            if (element == null || node == null)
            {
                return;
            }
            // A copy of the element is placed after its next sibling, then the original is
            // removed. For the order B, C with B as the target, the result is C, B.
            node.AddAfterSelf(element);
            element.Remove();
            this.root.Save(this.path);
            this.RefreshTemplate();
        }

        /// <summary>
        /// Builds a PropertyItem with the given index and empty name, number, des, RefTableYear and
        /// ExtendTable attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private XElement CreatePropertyItem(int index)
        {
            XElement element = new XElement("PropertyItem");
            element.SetAttributeValue("index", index);
            element.SetAttributeValue("name", "");
            element.SetAttributeValue("number", "");
            element.SetAttributeValue("des", "");
            element.SetAttributeValue("RefTableYear", "");
            element.SetAttributeValue("ExtendTable", "");
            return element;
        }

        /// <summary>
        /// Builds an Item with the same layout as CreatePropertyItem, except that StatisticsClass
        /// takes the place of RefTableYear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private XElement CreateSelectItem(int index)
        {
            XElement element = new XElement("Item");
            element.SetAttributeValue("index", index);
            element.SetAttributeValue("name", "");
            element.SetAttributeValue("number", "");
            element.SetAttributeValue("des", "");
            element.SetAttributeValue("StatisticsClass", "");
            element.SetAttributeValue("ExtendTable", "");
            return element;
        }

        /// <summary>
        /// Appends a blank Item to the first Items container under nodeId and returns the new
        /// item's index as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string InsertSelectTable(string nodeId)
        {
            IEnumerable<XElement> source = from q in this.root.Elements("NewIssueDirInfo")
                select q;
            IEnumerable<XElement> enumerable2 = from q in this.SearchInNodes(source.FirstOrDefault<XElement>(), nodeId).Elements("Items")
                select q;
            // Parses the first attribute of each Items container as an int. Like the other queries
            // here it is lazy, so each FirstOrDefault call evaluates it again.
            IEnumerable<int> enumerable3 = from q in enumerable2 select int.Parse(q.FirstAttribute.Value);
            IEnumerable<XElement> items = from q in enumerable2.Elements<XElement>("Item")
                select q;
            // The new item's index is the first Items container's first attribute value. If that
            // value is "3", the item gets index 3 and count becomes "4".
            XElement item = this.CreateSelectItem(enumerable3.FirstOrDefault<int>());
            // With no existing Item children, the new item is added directly inside the container.
            if (items.LastOrDefault<XElement>() != null)
            {
                items.LastOrDefault<XElement>().AddAfterSelf(item);
            }
            else
            {
                enumerable2.FirstOrDefault<XElement>().Add(item);
            }
            (from q in enumerable2 select q).FirstOrDefault<XElement>().Attribute("count").Value = (enumerable3.FirstOrDefault<int>() + 1).ToString();
            this.root.Save(this.path);
            this.RefreshTemplate();
            return item.Attribute("index").Value;
        }

        /// <summary>
        /// Works like InsertSelectTable, but places the blank Item just before the Item found by id
        /// rather than at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string InsertSelectTableAt(string nodeId, string id)
        {
            IEnumerable<XElement> source = from q in this.root.Elements("NewIssueDirInfo")
                select q;
            IEnumerable<XElement> enumerable2 = from q in this.SearchInNodes(source.FirstOrDefault<XElement>(), nodeId).Elements("Items")
                select q;
            IEnumerable<int> enumerable3 = from q in enumerable2 select int.Parse(q.FirstAttribute.Value);
            XElement element = this.SearchInSelectNodes(enumerable2.FirstOrDefault<XElement>(), id);
            XElement item = this.CreateSelectItem(enumerable3.FirstOrDefault<int>());
            element.AddBeforeSelf(item);
            (from q in enumerable2 select q).FirstOrDefault<XElement>().Attribute("count").Value = (enumerable3.FirstOrDefault<int>() + 1).ToString();
            this.root.Save(this.path);
            this.RefreshTemplate();
            return item.Attribute("index").Value;
        }

        /// <summary>
        /// Sets the attribute named fieldName on the Item found by id to fieldValue. It saves the
        /// document but does not call RefreshTemplate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSelectTable(string fieldName, string fieldValue, string nodeId, string id)
        {
            XElement root = (from q in this.root.Elements("NewIssueDirInfo")
                select q).FirstOrDefault<XElement>();
            XElement element = this.SearchInNodes(root, nodeId);
            IEnumerable<XElement> containers = from q in element.Elements("Items")
                select q;
            XElement element2 = this.SearchInSelectNodes(containers.FirstOrDefault<XElement>(), id);
            // Returns without saving when no Item matches id.
            if (element == null || element2 == null)
            {
                return;
            }
            element2.Attribute(fieldName).Value = fieldValue;
            this.root.Save(this.path);
        }

        /// <summary>
        /// Moves an Item one place earlier, using the same copy-then-remove swap as UpPropertyTable
        /// but searching with SearchInSelectNodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpSelectTable(string nodeId, string id)
        {
            XElement root = (from q in this.root.Elements("NewIssueDirInfo")
                select q).FirstOrDefault<XElement>();
            IEnumerable<XElement> enumerable = from q in this.SearchInNodes(root, nodeId).Elements("Items")
                select q;
            XElement element = this.SearchInSelectNodes(enumerable.FirstOrDefault<XElement>(), id);
            XNode node = element.PreviousNode;
            if (element == null || node == null)
            {
                return;
            }
            element.AddAfterSelf(node);
            node.Remove();
            this.root.Save(this.path);
            this.RefreshTemplate();
        }
    }
}
