/*
 * Edits an XML file of nested "type" elements that each hold a name, a sheet index and start and
 * end row and column, saving the file after every change. The first top-level "type" element does
 * two jobs: its id attribute is the next id to hand out, and its subtree is the only place that
 * lookups by id search. SearchInNodes finds nodes for InsertAt, Update, Copy and Delete. The tree
 * is held in the xml field. Insert, InsertAt and Delete reload it from the file after saving,
 * Update reloads it before editing, and Copy does neither.
 */
#pragma warning disable 1591

namespace RaldaZa.QD2013.Data.Core.Template
{
    #region 引用命名空间
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using RaldaZa.QD2013.Data.Common;
    #endregion

    /// <summary>
    /// 大配置表业务逻辑类
    /// </summary>
    public class BigTemplateBll
    {
        #region 变量声明
        /// <summary>
        /// xml对象
        /// </summary>
        private XElement xml = null;

        /// <summary>
        /// xml路径
        /// </summary>
        private string xmlName = string.Empty;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">路径</param>
        public BigTemplateBll(string path)
        {
            // The path is kept because every write method saves back to this same file, and Update
            // and InitXml reload from it.
            this.xmlName = path;
            this.xml = (XElement)XElementEx.Load(path);
        }
        #endregion

        #region 内部方法
        private XElement NodeItemInfo()
        {
            // Builds a blank entry in which all seven attributes exist with empty values, so
            // Update can later set any of them through Attribute(...).Value without getting a null
            // attribute.
            XElement node = new XElement(XName.Get("type"));
            node.SetAttributeValue(XName.Get("id"), string.Empty);
            node.SetAttributeValue(XName.Get("name"), string.Empty);
            node.SetAttributeValue(XName.Get("sheetIndex"), string.Empty);
            node.SetAttributeValue(XName.Get("startRow"), string.Empty);
            node.SetAttributeValue(XName.Get("startColumn"), string.Empty);
            node.SetAttributeValue(XName.Get("endRow"), string.Empty);
            node.SetAttributeValue(XName.Get("endColumn"), string.Empty);
            return node;
        }
        #endregion

        #region 判断是否存在相同名称方法(IsValidate)
        /// <summary>
        /// 判断是否存在相同名称方法
        /// </summary>
        /// <returns>是否存在</returns>
        public bool IsValidate()
        {
            // Returns true when the root has at least one direct "type" child and false when it
            // has none, which is the case where Insert and the lookups would fail.
            bool exit = true;
            if ((from ele in this.xml.Elements(XName.Get("type")).Select(ele => ele) select ele).FirstOrDefault() == null)
            {
                exit = false;
            }

            return exit;
        }
        #endregion

        #region 插入方法(Insert)
        /// <summary>
        /// 插入方法
        /// </summary>
        /// <returns>id</returns>
        public string Insert()
        {
            // Requires at least one top-level "type" element whose id parses as an integer,
            // because its id is read as the id counter; an empty id makes Convert.ToInt32 throw a
            // FormatException.
            var elements = this.xml.Elements(XName.Get("type")).Select(ele => ele);
            var eleList = elements.Select(ele => Convert.ToInt32(ele.Attribute(XName.Get("id")).Value));
            // Collects the "type" children of every top-level element, so the last one found is
            // the last second-level entry in document order.
            var childElements = elements.Elements(XName.Get("type")).Select(ele => ele);
            XElement node = this.NodeItemInfo();
            node.SetAttributeValue(XName.Get("id"), eleList.FirstOrDefault());
            if (childElements.LastOrDefault() == null)
            {
                // When no second-level entries exist yet, the node becomes the first child of the
                // counter element.
                elements.FirstOrDefault().Add(node);
            }
            else
            {
                childElements.LastOrDefault().AddAfterSelf(node);
            }

            // eleList is lazy and is evaluated again here. The new node is never a top-level
            // element, so the first top-level element and its id are unchanged until this line
            // increments it.
            elements.Select(ele => ele).FirstOrDefault().Attribute(XName.Get("id")).Value = (eleList.FirstOrDefault() + 1).ToString();
            this.xml.Save(this.xmlName);
            // After the reload, node belongs to the old tree, but its id attribute can still be
            // read for the return value.
            this.InitXml();
            return (string)node.Attribute(XName.Get("id")).Value;
        }
        #endregion

        #region 指定位置插入方法(InsertAt)
        /// <summary>
        /// 指定位置插入方法
        /// </summary>
        /// <param name="id">父节点id</param>
        /// <returns>返回当前Id</returns>
        public string InsertAt(string id)
        {
            var elements = this.xml.Elements(XName.Get("type")).Select(ele => ele);
            var eleList = elements.Select(ele => Convert.ToInt32(ele.Attribute(XName.Get("id")).Value));
            var parentElement = this.SearchInNodes(elements.FirstOrDefault(), id);
            XElement node = this.NodeItemInfo();
            node.SetAttributeValue(XName.Get("id"), eleList.FirstOrDefault());
            // Despite the parameter's description, the new node becomes the preceding sibling of
            // the matched element, not its child.
            parentElement.AddBeforeSelf(node);
            elements.Select(ele => ele).FirstOrDefault().Attribute(XName.Get("id")).Value = (eleList.FirstOrDefault() + 1).ToString();
            this.xml.Save(this.xmlName);
            this.InitXml();
            return (string)node.Attribute(XName.Get("id")).Value;
        }
        #endregion

        #region 更新方法(Update)
        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="fieldValue">字段值</param>
        /// <param name="id">id</param>
        public void Update(string fieldName, string fieldValue, string id)
        {
            // Discards any unsaved in-memory changes so that the edit applies to the file's
            // current contents.
            this.xml = (XElement)XElementEx.Load(this.xmlName);
            XElement first = (from ele in this.xml.Elements(XName.Get("type")).Select(ele => ele) select ele).FirstOrDefault();
            XElement soureParent = this.SearchInNodes(first, id);
            if (soureParent != null)
            {
                // fieldName must name an attribute that already exists, otherwise Attribute
                // returns null and this line throws. An unknown id is ignored without saving.
                soureParent.Attribute(XName.Get(fieldName)).Value = fieldValue;
                this.xml.Save(this.xmlName);
            }
        }
        #endregion

        #region 复制方法(Copy)
        /// <summary>
        /// 复制方法
        /// </summary>
        /// <param name="soureId">源ID</param>
        /// <param name="id">目标ID</param>
        /// <returns>返回要复制的节点</returns>
        public XElement Copy(string soureId, string id)
        {
            var first = (from ele in this.xml.Elements(XName.Get("type")).Select(ele => ele) select ele).FirstOrDefault();
            // soureParent is the destination (id), and copyTarget is the source (soureId) that the
            // values come from.
            XElement soureParent = this.SearchInNodes(first, id);

            XElement copyTarget = this.SearchInNodes(first, soureId);
            // Copies the six data attributes but not id, so the destination keeps its own
            // identity. Each repeated SearchInNodes call returns the same source node as
            // copyTarget.
            soureParent.SetAttributeValue(
                XName.Get("name"),
                SearchInNodes(first, soureId).Attribute(XName.Get("name")).Value);
            soureParent.SetAttributeValue(
                XName.Get("sheetIndex"),
                SearchInNodes(first, soureId).Attribute(XName.Get("sheetIndex")).Value);
            soureParent.SetAttributeValue(
                XName.Get("startRow"),
                SearchInNodes(first, soureId).Attribute(XName.Get("startRow")).Value);
            soureParent.SetAttributeValue(
                XName.Get("startColumn"),
                SearchInNodes(first, soureId).Attribute(XName.Get("startColumn")).Value);
            soureParent.SetAttributeValue(
                XName.Get("endRow"),
                copyTarget.Attribute(XName.Get("endRow")).Value);
            soureParent.SetAttributeValue(
                XName.Get("endColumn"),
                SearchInNodes(first, soureId).Attribute(XName.Get("endColumn")).Value);

            // The file is saved but not reloaded, so xml stays the same tree that was just edited.
            this.xml.Save(this.xmlName);
            return copyTarget;
        }
        #endregion

        #region 删除方法(Delete)
        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="id">id</param>
        public void Delete(string id)
        {
            XElement first = (from ele in this.xml.Elements(XName.Get("type")).Select(ele => ele) select ele).FirstOrDefault();
            XElement target = this.SearchInNodes(first, id.ToString());
            // An id that is not found makes target null. The resulting exception is swallowed, so
            // deleting a missing id is a silent no-op.
            try
            {
                target.Remove();
                this.xml.Save(this.xmlName);
                this.InitXml();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitInfo()
        {
            // Writes the in-memory tree back to the file without reloading it.
            this.xml.Save(this.xmlName);
        }
        #endregion

        #region 重新链接xml文件(InitXml)
        /// <summary>
        /// 重新链接xml文件
        /// </summary>
        private void InitXml()
        {
            // Replaces the tree with the file's contents so that later lookups work on what was
            // saved.
            this.xml = (XElement)XElementEx.Load(this.xmlName);
        }
        #endregion

        #region 查找节点(SearchInNodes)
        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="xmlNode">指定的xml节点</param>
        /// <param name="findStr">查找的string</param>
        /// <returns>查找到之后返回的xml节点</returns>
        public XElement SearchInNodes(XElement xmlNode, string findStr)
        {
            XElement copyOf_xmlNode = null;
            // Matches compare id strings exactly, so "05" does not match "5". The node passed in
            // is never compared against itself, only its descendants.
            var query = from ele in xmlNode.Elements(XName.Get("type")) where (string)ele.Attribute(XName.Get("id")) == findStr select ele;
            if (query.FirstOrDefault() != null)
            {
                copyOf_xmlNode = query.FirstOrDefault();
            }
            else
            {
                // Leaf case: with no child elements the search ends with null.
                if (!xmlNode.HasElements)
                {
                    return copyOf_xmlNode;
                }
                // Depth-first search in document order that stops after the first subtree
                // returning a match. For example, under A with child B (id "1") that holds C (id
                // "2"), searching A for "2" finds no direct match, recurses into B, and returns C.
                foreach (XElement ele in xmlNode.Elements(XName.Get("type")))
                {
                    if (copyOf_xmlNode != null)
                    {
                        break;
                    }
                    else
                    {
                        copyOf_xmlNode = this.SearchInNodes(ele, findStr);
                    }
                }
            }

            return copyOf_xmlNode;
        }
        #endregion
    }
}
