/*
 * Edits the field-property table of a directory-template node in the XML document held in root,
 * and reads both its property and select tables. Each method takes the DirTemplate under the first
 * Category, locates the node by id with SearchInNodes, and works on that node's FieldProperty
 * child, whose PROPERTYID attribute is used as a counter for new rows. Mutating methods save root
 * to path; inserts and deletes also call RefreshTemplate, updates do not.
 */
using RaldaZa.QD2013.Data.Core.Template.Model;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Generateproject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public partial class DirTemplateBll
    {
        /// <summary>
        /// Depth-first search: matches among direct FieldProperty children come first, and only
        /// then does it recurse into each child in document order; returns null when nothing
        /// matches. Every FieldProperty child must carry PROPERTYID, or reading Value throws.
        /// </summary>
        public XElement SearchInPropertyNodes(XElement xmlNode, string findStr)
        {
            var childEs = xmlNode.Elements("FieldProperty").Where(e => e.Attribute("PROPERTYID").Value == findStr);
            if (childEs.FirstOrDefault() != null)
            {
                return childEs.FirstOrDefault();
            }
            else
            {
                foreach (var element in xmlNode.Elements("FieldProperty"))
                {
                    var result = SearchInPropertyNodes(element, findStr);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Same search as SearchInPropertyNodes, but over nested FieldItem elements keyed by
        /// SELECTID.
        /// </summary>
        public XElement SearchInSelectNodes(XElement xmlNode, string findStr)
        {
            var childEs = xmlNode.Elements("FieldItem").Where(e => e.Attribute("SELECTID").Value == findStr);
            if (childEs.FirstOrDefault() != null)
            {
                return childEs.FirstOrDefault();
            }
            else
            {
                foreach (var element in xmlNode.Elements("FieldItem"))
                {
                    var result = SearchInSelectNodes(element, findStr);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 按照id查找节点
        /// </summary>
        public DirTemplate GetNodesByNodeId(string id)
        {
            // Only the first Category's DirTemplate is searched.
            var ele = root.Elements("Category").Select(x => x.Element("DirTemplate")).FirstOrDefault();
            var result = SearchInNodes(ele, id);
            if (result == null)
                return null;
            return XmlSerialize.DeserializeXML<DirTemplate>(result.ToString());
        }
        /// <summary>
        /// 获取FieldProperty字段表的所有节点
        /// </summary>
        public string GetPropertyTableByNodeId(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            else
            {
                var ele = root.Elements("Category").Select(x => x.Element("DirTemplate")).FirstOrDefault();
                var r = SearchInNodes(ele, id);
                if (r == null)
                {
                    return "";
                }
                // The property table is taken to be the node's first child node, returned as XML
                // text.
                return r.FirstNode.ToString();
            }
        }
        public string GetSelectTableByNodeId(string id)
        {
            if (string.IsNullOrEmpty(id))
                return "";
            var ele = root.Elements("Category").Select(x => x.Element("DirTemplate")).FirstOrDefault();
            // The select table is taken to be the node's second child node.
            return SearchInNodes(ele, id).FirstNode.NextNode.ToString();
        }
        /// <summary>
        /// 插入一个新节点到末尾
        /// </summary>
        /// <param name="nodeId">节点id</param>
        public string InsertPropertyTable(string nodeId)
        {
            var element = root.Elements("Category").Select(x => x.Element("DirTemplate"));
            // r holds the node's table element; its PROPERTYID is the counter for new rows, not a
            // row id.
            var r = SearchInNodes(element.FirstOrDefault(), nodeId).Elements("FieldProperty");
            var ids = r.Select(x => int.Parse(x.Attribute("PROPERTYID").Value));
            // Rows are the FieldProperty elements nested inside the table element.
            var rows = r.Elements("FieldProperty");
            // The new row is built from the current counter value.
            var newEle = CreatePropertyItem(ids.FirstOrDefault());
            // Appends after the last row, or places the first row inside the empty table.
            if (rows.LastOrDefault() != null)
            {
                rows.LastOrDefault().AddAfterSelf(newEle);
            }
            else
            {
                r.FirstOrDefault().Add(newEle);
            }
            // ids is lazy and is read again here, still giving the old counter, so a counter of 7
            // becomes 8 after the row built with 7 is added.
            r.FirstOrDefault().Attribute("PROPERTYID").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(path);
            RefreshTemplate();
            return (string)newEle.Attribute("ID");
        }

        /// <summary>
        /// 指定位置后插入新节点
        /// </summary>
        /// <param name="nodeId">节点id</param>
        /// <param name="id">被插入项的id</param>
        public string InsertPropertyTableAt(string nodeId, string id)
        {
            var element = root.Elements("Category").Select(x => x.Element("DirTemplate"));
            var r = SearchInNodes(element.FirstOrDefault(), nodeId).Elements("FieldProperty");
            var ids = r.Select(x => int.Parse(x.Attribute("PROPERTYID").Value));
            // The anchor row is searched for recursively, so nested rows can serve as the
            // insertion point.
            var e = SearchInPropertyNodes(r.FirstOrDefault(), id);
            var newEle = CreatePropertyItem(ids.FirstOrDefault());
            // The new row becomes the anchor's next sibling, at the anchor's own nesting level.
            e.AddAfterSelf(newEle);
            // Advances the table counter exactly as InsertPropertyTable does.
            r.FirstOrDefault().Attribute("PROPERTYID").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(path);
            RefreshTemplate();
            return (string)newEle.Attribute("ID");
        }
        /// <summary>
        /// 更新字段属性列表
        /// </summary>
        public void UpdatePropertyTable(string fieldName, string fieldValue, string nodeId, string id)
        {
            var ele = root.Elements("Category").Select(x => x.Element("DirTemplate")).FirstOrDefault();
            var r = SearchInNodes(ele, nodeId);
            var e = SearchInPropertyNodes(r.Element("FieldProperty"), id);
            if (r != null && e != null)
            {
                // Overwrites the named attribute on the matched row; that attribute must already
                // exist on the row.
                e.Attribute(fieldName).Value = fieldValue;
                // Saves without RefreshTemplate, unlike insert and delete.
                root.Save(path);
            }
        }
        /// <summary>
        /// 删除FieldProperty表中的节点
        /// </summary>
        public void DeletePropertyTable(string nodeId, string id)
        {
            var ele = root.Elements("Category").Select(x => x.Element("DirTemplate")).FirstOrDefault();
            var r = SearchInNodes(ele, nodeId);
            var e = SearchInPropertyNodes(r.Element("FieldProperty"), id);
            if (r != null && e != null)
            {
                // Removing the row also removes any rows nested inside it.
                e.Remove();
                root.Save(path);
                RefreshTemplate();
            }
        }

    }
}
