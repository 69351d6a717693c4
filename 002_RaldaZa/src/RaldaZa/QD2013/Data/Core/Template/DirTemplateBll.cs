/*
 * Edits a row-based XML template file held in memory and writes it back after every change. The
 * constructor loads the tree from a path that is kept for later saves, and IsValidate checks for
 * an outer row that holds an inner row. Each insert method builds a row with CreateBlankNode and
 * overlays any supplied attributes. It then places the row in the inner rows' layer or beside a
 * row found by SearchInNodes, updates NY10H1AIU2T4 on the first inner row, saves to path and calls
 * OnSaved. The returned string is the new row's id attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public partial class DirTemplateBll
    {
        /// <summary>
        /// Holds the whole document tree. Every insert changes it and saves it over the file, so
        /// edits made to the file by anything else after loading are overwritten.
        /// </summary>
        private XElement root;
        private string path;
        
        public DirTemplateBll(string path)
        {
            this.path = path;
            // XElement.Load throws if the file is missing or is not well-formed XML, so a
            // constructed instance always has a tree.
            this.root = XElement.Load(path);
        }

        /// <summary>
        /// 判断XML文件是否符合定额结构
        /// </summary>
        /// <returns>true-符合</returns>
        public bool IsValidate()
        {
            // Only the first outer row is checked. If there are no outer rows, or the first one
            // has no child row, FirstOrDefault gives null and the result is false.
            if (root.Elements("row").Select(r => r.Element("row")).FirstOrDefault() == null)
                return false;
            return true;
        }

        /// <summary>
        /// The new row's id is parent and its NY10H1AIU2T4 is the id argument. Its two child rows
        /// have an empty id and hold parent in NY10H1AIU2T4. Example: CreateBlankNode(7, "") gives
        /// id 7, NY10H1AIU2T4 "", and two children with NY10H1AIU2T4 7.
        /// </summary>
        private XElement CreateBlankNode(int parent, string id)
        {
            XElement result = new XElement("row");
            result.SetAttributeValue("id", parent);
            result.SetAttributeValue("bddlb_id", "");
            result.SetAttributeValue("JCAZEDE", "");
            result.SetAttributeValue("NY10DwRxUCzI", "");
            result.SetAttributeValue("sort_num", "");
            result.SetAttributeValue("NY10A4HQMQDU", "");
            result.SetAttributeValue("name", "");
            result.SetAttributeValue("NY108BT9GGO4", "");
            result.SetAttributeValue("bddwz_id", "");
            result.SetAttributeValue("show_level", "0");
            result.SetAttributeValue("level", "1");
            result.SetAttributeValue("NY10H1AIU2T4", id);
            XElement element_wasted = new XElement("row");
            element_wasted.SetAttributeValue("id", "");
            element_wasted.SetAttributeValue("NY10H1AIU2T4", parent);
            XElement element_wasted2 = new XElement("row");
            element_wasted2.SetAttributeValue("id", "");
            element_wasted2.SetAttributeValue("NY10H1AIU2T4", parent);
            result.Add(element_wasted);
            result.Add(element_wasted2);
            return result;
        }

        /// <summary>
        /// 在当前层中添加节点
        /// </summary>
        public string Insert()
        {
            // nodes is the first inner row of each outer row, and parents parses their id
            // attributes, so a non-numeric id throws FormatException. With no inner rows, parents
            // gives 0 and nodes.FirstOrDefault() is null, so the later Add or attribute update
            // throws. Callers therefore need IsValidate to hold.
            var nodes = root.Elements("row").Select(r => r.Element("row"));
            var parents = nodes.Select(n => int.Parse(n.Attribute("id").Value));
            var elements_in_layer = from r in nodes.Elements("row") select r;
            XElement node = CreateBlankNode(parents.FirstOrDefault(), "");
            // The new row goes after the last child of the inner rows. If no inner row has
            // children, it becomes the first child of the first inner row.
            if (elements_in_layer.LastOrDefault() == null)
            {
                nodes.FirstOrDefault().Add(node);
            }
            else
            {
                elements_in_layer.LastOrDefault().AddAfterSelf(node);
            }
            // Example: if the first inner row has id "7", the new row gets id 7 and that inner
            // row's NY10H1AIU2T4 becomes "8". The id attribute itself stays unchanged, so the next
            // insert reads 7 again.
            nodes.FirstOrDefault().Attribute("NY10H1AIU2T4").Value = (parents.FirstOrDefault() + 1).ToString();
            // The file is saved before OnSaved runs, so its handler sees the file already written.
            root.Save(path);
            OnSaved();
            return node.Attribute("id").Value;
        }

        public string Insert(Dictionary<string, string> columns)
        {
            var nodes = root.Elements("row").Select(r => r.Element("row"));
            var parents = nodes.Select(n => int.Parse(n.Attribute("id").Value));
            var elements_in_layer = from r in nodes.Elements("row") select r;
            XElement node = CreateBlankNode(parents.FirstOrDefault(), "");
            // Supplied columns overwrite the blank defaults. A key of "id" changes the value that
            // is returned.
            foreach (var column in columns)
            {
                node.SetAttributeValue(column.Key, column.Value);
            }
            if (elements_in_layer.LastOrDefault() == null)
            {
                nodes.FirstOrDefault().Add(node);
            }
            else
            {
                elements_in_layer.LastOrDefault().AddAfterSelf(node);
            }
            nodes.FirstOrDefault().Attribute("NY10H1AIU2T4").Value = (parents.FirstOrDefault() + 1).ToString();
            root.Save(path);
            OnSaved();
            return node.Attribute("id").Value;
        }

        public string InsertAt(string id, Dictionary<string, string> columns)
        {
            var nodes = root.Elements("row").Select(r => r.Element("row"));
            var parents = nodes.Select(n => int.Parse(n.Attribute("id").Value));
            // If SearchInNodes yields null, the Attribute call on the next line throws
            // NullReferenceException.
            var node_parent = SearchInNodes(nodes.FirstOrDefault(), id);
            // Unlike Insert, the new row copies NY10H1AIU2T4 from the located row instead of
            // leaving it empty.
            XElement node = CreateBlankNode(parents.FirstOrDefault(), node_parent.Attribute("NY10H1AIU2T4").Value);
            foreach (var column in columns)
            {
                node.SetAttributeValue(column.Key, column.Value);
            }
            // The new row becomes a sibling placed immediately before the located row.
            node_parent.AddBeforeSelf(node);
            nodes.FirstOrDefault().Attribute("NY10H1AIU2T4").Value = (parents.FirstOrDefault() + 1).ToString();
            root.Save(path);
            OnSaved();
            return node.Attribute("id").Value;
        }

        /// <summary>
        /// Works the same as the overload above, but keeps the blank defaults with no attribute
        /// overlay.
        /// </summary>
        public string InsertAt(string id)
        {
            var nodes = root.Elements("row").Select(r => r.Element("row"));
            var parents = nodes.Select(n => int.Parse(n.Attribute("id").Value));
            var node_parent = SearchInNodes(nodes.FirstOrDefault(), id);
            XElement node = CreateBlankNode(parents.FirstOrDefault(), node_parent.Attribute("NY10H1AIU2T4").Value);
            node_parent.AddBeforeSelf(node);
            nodes.FirstOrDefault().Attribute("NY10H1AIU2T4").Value = (parents.FirstOrDefault() + 1).ToString();
            root.Save(path);
            OnSaved();
            return node.Attribute("id").Value;
        }

        public string InsertAfter(string id, Dictionary<string, string> columns)
        {
            var nodes = root.Elements("row").Select(r => r.Element("row"));
            var parents = nodes.Select(n => int.Parse(n.Attribute("id").Value));
            var node_parent = SearchInNodes(nodes.FirstOrDefault(), id);
            XElement node = CreateBlankNode(parents.FirstOrDefault(), node_parent.Attribute("NY10H1AIU2T4").Value);
            foreach (var column in columns)
            {
                node.SetAttributeValue(column.Key, column.Value);
            }
            // The new row becomes a sibling placed immediately after the located row.
            node_parent.AddAfterSelf(node);
            nodes.FirstOrDefault().Attribute("NY10H1AIU2T4").Value = (parents.FirstOrDefault() + 1).ToString();
            root.Save(path);
            OnSaved();
            return node.Attribute("id").Value;
        }

        /// <summary>
        /// Works the same as the overload above, but keeps the blank defaults with no attribute
        /// overlay.
        /// </summary>
        public string InsertAfter(string id)
        {
            var nodes = root.Elements("row").Select(r => r.Element("row"));
            var parents = nodes.Select(n => int.Parse(n.Attribute("id").Value));
            var node_parent = SearchInNodes(nodes.FirstOrDefault(), id);
            XElement node = CreateBlankNode(parents.FirstOrDefault(), node_parent.Attribute("NY10H1AIU2T4").Value);
            node_parent.AddAfterSelf(node);
            nodes.FirstOrDefault().Attribute("NY10H1AIU2T4").Value = (parents.FirstOrDefault() + 1).ToString();
            root.Save(path);
            OnSaved();
            return node.Attribute("id").Value;
        }
    }
}
