/*
 * Keeps an XML file of cost ration templates as a tree. Each CostRationTemplate element under the
 * root is a container whose Id attribute holds the next id to hand out, and the nested
 * CostRationTemplates elements are the nodes, keyed by CostRationTemplateId and linked by
 * ParentId. Two in-memory views of the same file are kept: an XmlDocument loaded lazily through
 * XmlDoc, used by the methods that take XmlElement arguments, and an XElement tree used by the
 * id-based insert, update, copy, delete, search and import methods. Each insert takes its new id
 * from the counter, raises the counter and saves the whole file. Most XElement edits then call
 * Refresh, which reloads the tree and drops the XmlDocument so the next XmlDoc read rereads the
 * file.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Template.Model;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public class CostRationTemplateBll
    {
        /// <summary>
        /// Backing field for XmlDoc; null means the document must be read from FilePath on the next
        /// get.
        /// </summary>
        private XmlDocument _xmlDoc;
        /// <summary>
        /// Assigning null through the setter has the same effect as Refresh and Reload on this
        /// view: the next get loads the file again.
        /// </summary>
        public XmlDocument XmlDoc
        {
            get
            {
                if (_xmlDoc == null)
                {
                    _xmlDoc = new XmlDocument();
                    // The file is loaded lazily on first access and is loaded again after Reload or
                    // Refresh.
                    _xmlDoc.Load(FilePath);
                }
                return _xmlDoc;
            }
            set
            {
                _xmlDoc = value;
            }
        }

        /// <summary>
        /// Each instance keeps its own path and its own loaded tree.
        /// </summary>
        private XElement xEle;
        /// <summary>
        /// Set once by the constructor; every Save and Load in this class uses it, so all edits
        /// overwrite this one file.
        /// </summary>
        private string FilePath;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fpath"></param>
        public CostRationTemplateBll(string fpath)
        {
            FilePath = fpath;

            // Each construction loads this instance's tree from disk.
            xEle = (XElement)XElementEx.Load(FilePath);
        }

        /// <summary>
        /// 定义模板xml
        /// </summary>
        private XElement CreateTemplate()
        {
            // Every node starts with all eight attributes present but empty. SearchInNodes reads
            // Attribute(fieldName).Value, which throws on a missing attribute, so nodes built here
            // can always be searched by any of these names.
            return new XElement("CostRationTemplates",
                new XAttribute("CostRationTemplateId", ""),//唯一值
                new XAttribute("CostRationTemplateLibId", ""),
                new XAttribute("CostRationTemplateLibName", ""),
                new XAttribute("CostRationTemplateCode", ""),
                new XAttribute("CostRationTemplateName", ""),
                new XAttribute("CostRationTemplateUnit", ""),
                new XAttribute("CostRationTemplateType", ""),
                new XAttribute("ParentId", "")
                    );

        }

        /// <summary>
        /// 判断Xml是否有效
        /// </summary>
        /// <returns></returns>
        public bool IsValidate()
        {
            // True as soon as the root has one direct CostRationTemplate child; the content of
            // that child is not checked. The tree read is the one from construction or from the
            // last Refresh or Update.
            bool flag = false;

            IEnumerable<XElement> nodeList = xEle.Elements("CostRationTemplate");
            IEnumerable<XElement> childeList = nodeList.Select(e => e);
            if (childeList.FirstOrDefault() != null)
            {
                flag = true;
            }

            return flag;

        }

        /// <summary>
        /// add
        /// </summary>
        /// <param name="attributes">属性集合</param>
        private XmlElement Element(List<string> attributes)
        {
            // The element is created by XmlDoc, so it can be appended into that document without
            // ImportNode.
            XmlElement ele = XmlDoc.CreateElement("CostRationTemplates");
            foreach (string attr in attributes)
            {
                if (ele.Attributes.GetNamedItem(attr) == null)
                {
                    XmlDoc.CreateAttribute(attr, ele.Name);
                }
                // Every listed attribute ends up present with an empty value; a name listed twice
                // is simply set to empty again.
                ele.SetAttribute(attr, "");
            }
            return ele;
        }

        /// <summary>
        /// Works on XmlDoc only. The XElement tree is not reloaded here, so the id-based methods
        /// keep seeing the older tree until Update or Refresh reloads it.
        /// </summary>
        public XmlElement Add(List<string> attributes)
        {
            try
            {
                // GetElementsByTagName finds CostRationTemplate elements at any depth, not only
                // under the root, and the loop raises each one's Id.
                var nodeList = XmlDoc.GetElementsByTagName("CostRationTemplate");
                int i = 1;
                foreach (XmlElement item in nodeList)
                {
                    // Each CostRationTemplate element's Id is raised by one in place, and i keeps
                    // the value before raising. For example, with one container at Id="4", Id
                    // becomes 5 and the new node gets 4. With no container, i stays 1 and nothing
                    // is bumped.
                    i = int.Parse(item.GetAttribute("Id"));
                    item.SetAttribute("Id", (i + 1).ToString());
                }

                XmlElement ele = Element(attributes);
                // The new node's id is the Id value read from the last container before raising
                // it.
                ele.SetAttribute("CostRationTemplateId", i.ToString());

                // The node goes at the end of the child at index 1 of the first
                // CostRationTemplates element in document order. If that element or that child is
                // missing, the call throws and the catch below returns null.
                XmlDoc.SelectSingleNode("//CostRationTemplates").ChildNodes[1].AppendChild(ele);
                // The whole document is written back to the file before returning.
                XmlDoc.Save(FilePath);

                return ele;
            }
            catch (Exception)
            {
                // Any failure, including an Id that does not parse as an int, gives null. Ids
                // already raised in memory stay raised even if the save never happened.
                return null;
            }
        }
        /// <summary>
        /// addbyparentid
        /// </summary>
        /// <param name="attributes">属性集合</param>
        /// <param name="parentElement"></param>
        public XmlElement AddByParentId(List<string> attributes, XmlElement parentElement)
        {
            try
            {
                // Uses the same counter step as Add: every container's Id is raised by one, and
                // the new id is the last container's value before raising.
                var nodeList = XmlDoc.GetElementsByTagName("CostRationTemplate");
                int i = 1;
                foreach (XmlElement item in nodeList)
                {
                    i = int.Parse(item.GetAttribute("Id"));
                    item.SetAttribute("Id", (i + 1).ToString());
                }

                XmlElement ele = Element(attributes);
                ele.SetAttribute("CostRationTemplateId", i.ToString());
                // The child records the parent's CostRationTemplateId as its ParentId;
                // parentElement must belong to XmlDoc for AppendChild to succeed.
                ele.SetAttribute("ParentId", parentElement.GetAttribute("CostRationTemplateId"));

                // Appended as the last child, so it follows any existing children of the parent.
                parentElement.AppendChild(ele);
                XmlDoc.Save(FilePath);

                return ele;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 插入Xml节点
        /// </summary>
        /// <param name="attributes"></param>
        /// <param name="selectElement">选中Xml节点</param>
        /// <returns></returns>
        public XmlElement Insert(List<string> attributes, XmlElement selectElement)
        {
            try
            {
                // Same counter step as Add; the new node is a sibling placed directly before
                // selectElement.
                var nodeList = XmlDoc.GetElementsByTagName("CostRationTemplate");
                int i = 1;
                foreach (XmlElement item in nodeList)
                {
                    i = int.Parse(item.GetAttribute("Id"));
                    item.SetAttribute("Id", (i + 1).ToString());
                }

                XmlElement ele = Element(attributes);
                ele.SetAttribute("CostRationTemplateId", i.ToString());
                // Sharing the selected node's ParentId keeps the new sibling under the same
                // logical parent as its position in the tree.
                ele.SetAttribute("ParentId", selectElement.GetAttribute("ParentId"));
                selectElement.ParentNode.InsertBefore(ele, selectElement);

                XmlDoc.Save(FilePath);
                return ele;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 删除Xml节点
        /// </summary>
        /// <param name="selectElement">选中Xml节点</param>
        /// <returns></returns>
        public bool Delete(XmlElement selectElement)
        {
            try
            {
                // A top-level element whose parent is the document itself fails this cast, and an
                // element with no parent gives a null parent; both end in the catch and return
                // false.
                XmlElement parentElement = (XmlElement)selectElement.ParentNode;
                //删除
                parentElement.RemoveChild(selectElement);

                XmlDoc.Save(FilePath);

                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        //粘贴
        /// <summary>
        /// 粘贴Xml节点
        /// </summary>
        /// <param name="pasteElement"></param>
        /// <param name="selectElement">选中Xml节点</param>
        /// <returns></returns>
        public XmlElement Paste(XmlElement pasteElement, XmlElement selectElement)
        {
            try
            {
                // Reading XmlDoc here also makes sure _xmlDoc is loaded before it is used directly
                // in ImportNode below.
                var lst = XmlDoc.GetElementsByTagName("CostRationTemplate");
                int i = 1;
                foreach (XmlElement item in lst)
                {
                    i = int.Parse(item.GetAttribute("Id"));
                    item.SetAttribute("Id", (i + 1).ToString());
                }

                // The id and ParentId are written onto the caller's pasteElement itself, before it
                // is copied, so the argument is changed as well.
                pasteElement.SetAttribute("CostRationTemplateId", i.ToString());

                // With a selection the pasted node joins the selected node's logical parent;
                // without one it is a top-level node with an empty ParentId.
                if (selectElement != null)
                {
                    pasteElement.SetAttribute("ParentId", selectElement.GetAttribute("ParentId"));
                }
                else
                {
                    pasteElement.SetAttribute("ParentId", "");
                }

                // With a selection the node is appended at the end of the selected node's parent,
                // not next to the selection. Without one it goes to the same default spot as Add.
                XmlElement parEle = (XmlElement)(selectElement != null ? selectElement.ParentNode : XmlDoc.SelectSingleNode("//CostRationTemplates").ChildNodes[1]);
                // ImportNode makes a deep copy that belongs to this document, so a node taken from
                // another document can be appended. The returned value is that copy, not the
                // argument.
                pasteElement = (XmlElement)parEle.AppendChild(_xmlDoc.ImportNode(pasteElement, true));
                XmlDoc.Save(FilePath);

                return pasteElement;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <returns></returns>
        public string Insert()
        {
            // These are deferred LINQ queries; each FirstOrDefault or LastOrDefault below
            // evaluates them again against the current tree.
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            // Each container's Id is parsed again on every enumeration; a missing Id attribute or
            // a non-numeric Id throws here.
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            // Top-level nodes are the CostRationTemplates children of the containers; the last one
            // is the last child of the last container.
            var childeList = nodeList.Elements("CostRationTemplates").Select(e => e);

            XElement ele1 = CreateTemplate();
            // The new id is the first container's current counter. For example, with Id="7" the
            // node gets 7 and the counter becomes 8 below.
            ele1.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele1.SetAttributeValue("ParentId", "");//所有父节点为空

            // An empty container takes the node as its first child; otherwise it goes right after
            // the last top-level node.
            if (childeList.LastOrDefault() == null)
            {
                nodeList.FirstOrDefault().Add(ele1);//添加
            }
            else
            {
                childeList.LastOrDefault().AddAfterSelf(ele1);//加到后面
            }

            // The right side is evaluated before the assignment, so it still reads the old
            // counter, which the added node has not changed.
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            xEle.Save(FilePath);
            // The tree is reloaded from the file just saved and XmlDoc is dropped, so both views
            // match the file again.
            Refresh();

            return ele1.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 添加节点 重载
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string Insert(Dictionary<string, string> columns)
        {
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            var childeList = nodeList.Elements("CostRationTemplates").Select(e => e);

            XElement ele = CreateTemplate();
            ele.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele.SetAttributeValue("ParentId", "");
            // Columns are applied after the defaults, so a key named CostRationTemplateId or
            // ParentId replaces the value just set. A key not in the template adds a new
            // attribute, and a null value removes the attribute, as SetAttributeValue does.
            foreach (var c in columns)
            {
                ele.SetAttributeValue(c.Key, c.Value);
            }
            if (childeList.LastOrDefault() == null)
            {
                nodeList.FirstOrDefault().Add(ele);
            }
            else
            {
                childeList.LastOrDefault().AddAfterSelf(ele);
            }
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return ele.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 插入节点在之前
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string InsertAt(string id)
        {
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            // The id must match a node under the first container; otherwise tarElement is null and
            // the call throws before anything is changed or saved.
            XElement tarElement = SearchInNodes(nodeList.FirstOrDefault(), id);

            XElement ele1 = CreateTemplate();

            ele1.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            // The new node copies the target's ParentId, so it joins the same logical parent as
            // the sibling it is placed before.
            ele1.SetAttributeValue("ParentId", tarElement.Attribute("ParentId").Value);

            tarElement.AddBeforeSelf(ele1);
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            xEle.Save(FilePath);
            Refresh();
            return ele1.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 插入节点在之前
        /// </summary>
        /// <param name="id"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string InsertAt(string id, Dictionary<string, string> columns)
        {
            // Same as InsertAt(string), with columns applied after the defaults so they can
            // replace any of them.
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            XElement tarElement = SearchInNodes(nodeList.FirstOrDefault(), id);
            XElement ele = CreateTemplate();
            ele.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele.SetAttributeValue("ParentId", tarElement.Attribute("ParentId").Value);
            foreach (var c in columns)
            {
                ele.SetAttributeValue(c.Key, c.Value);
            }
            tarElement.AddBeforeSelf(ele);
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return ele.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 插入节点在后面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string InsertAfter(string id)
        {
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            // The same lookup rule as InsertAt applies: an unknown id throws before anything is
            // saved.
            XElement tarElement = SearchInNodes(nodeList.FirstOrDefault(), id);

            XElement ele1 = CreateTemplate();

            ele1.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele1.SetAttributeValue("ParentId", tarElement.Attribute("ParentId").Value);

            // Placed directly after the target, as its sibling under the same ParentId.
            tarElement.AddAfterSelf(ele1);
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            xEle.Save(FilePath);
            Refresh();
            return ele1.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 插入节点在后面
        /// </summary>
        /// <param name="id"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string InsertAfter(string id, Dictionary<string, string> columns)
        {
            // Same as InsertAfter(string), with columns applied over the defaults.
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            XElement tarElement = SearchInNodes(nodeList.FirstOrDefault(), id);
            XElement ele = CreateTemplate();
            ele.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele.SetAttributeValue("ParentId", tarElement.Attribute("ParentId").Value);
            foreach (var c in columns)
            {
                ele.SetAttributeValue(c.Key, c.Value);
            }


            tarElement.AddAfterSelf(ele);
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return ele.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public string Insert(string parentId)
        {

            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            // parentId is both the lookup key and the new node's ParentId, so the child is linked
            // to the node it is nested in.
            var tarElement = SearchInNodes(nodeList.FirstOrDefault(), parentId);

            XElement ele1 = CreateTemplate();
            ele1.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele1.SetAttributeValue("ParentId", parentId);

            // LastNode counts text and comment nodes too; either branch leaves the new node as the
            // last child of the target.
            if (tarElement.LastNode != null)
            {
                tarElement.LastNode.AddAfterSelf(ele1);
            }
            else
            {
                tarElement.Add(ele1);
            }
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return ele1.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 增加子节点 重载
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string Insert(string parentId, Dictionary<string, string> columns)
        {
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            var tarElement = SearchInNodes(nodeList.FirstOrDefault(), parentId);

            XElement ele = CreateTemplate();
            ele.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            ele.SetAttributeValue("ParentId", parentId);
            foreach (var c in columns)
            {
                ele.SetAttributeValue(c.Key, c.Value);
            }
            // Same placement as Insert(string): the new node always ends up as the target's last
            // child.
            if (tarElement.LastNode == null)
            {
                tarElement.Add(ele);
            }
            else
            {
                tarElement.LastNode.AddAfterSelf(ele);
            }
            nodeList.Select(e => e).FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return ele.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 在当前结点下增加子节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string InsertChild(string id)
        {
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));

            // Same effect as Insert(string): the new node is appended as the target's last child
            // and links to id through ParentId.
            var tarElement = SearchInNodes(nodeList.FirstOrDefault(), id);
            XElement element1 = CreateTemplate();
            element1.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            element1.SetAttributeValue("ParentId", id);
            tarElement.Add(element1);

            // Single requires exactly one container under the root; with none or with more than
            // one it throws after the node is already added in memory, and nothing is saved.
            xEle.Elements("CostRationTemplate").Select(el => el).Single().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return element1.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 在当前结点下增加子节点 重载
        /// </summary>
        /// <param name="id"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string InsertChild(string id, Dictionary<string, string> columns)
        {
            var nodeList = xEle.Elements("CostRationTemplate").Select(e => e);
            var idList = nodeList.Select(ele => int.Parse(ele.Attribute("Id").Value));
            var tarElement = SearchInNodes(nodeList.FirstOrDefault(), id);
            XElement element = CreateTemplate();
            element.SetAttributeValue("CostRationTemplateId", idList.FirstOrDefault());
            element.SetAttributeValue("ParentId", id);
            foreach (var c in columns)
            {
                element.SetAttributeValue(c.Key, c.Value);
            }
            tarElement.Add(element);


            // The same single-container rule as InsertChild(string) applies before the save.
            xEle.Elements("CostRationTemplate").Select(el => el).Single().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();
            xEle.Save(FilePath);
            Refresh();
            return element.Attribute("CostRationTemplateId").Value;
        }

        /// <summary>
        /// 修改结点
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="id"></param>
        public void Update(string fieldName, string fieldValue, string id)
        {
            // The tree is reloaded first, so changes saved through XmlDoc are seen and not
            // overwritten by an older tree.
            xEle = (XElement)XElementEx.Load(FilePath);
            XElement nodes = xEle.Elements("CostRationTemplate").Select(e => e).FirstOrDefault();
            XElement tarelement = SearchInNodes(nodes, id);
            // An unknown id is ignored without an error and nothing is saved.
            if (tarelement != null)
            {
                // The attribute must already exist; a name that is not on the node throws. Nodes
                // made from CreateTemplate carry all eight template names.
                tarelement.Attribute(fieldName).Value = fieldValue;
                xEle.Save(FilePath);
            }
        }

        /// <summary>
        /// Copies six descriptive attributes from the node with soureId onto the node with id; the
        /// target keeps its own CostRationTemplateId and ParentId.
        /// </summary>
        public XElement Copy(string soureId, string id)
        {
            XElement nodes = xEle.Elements("CostRationTemplate").Select(e => e).FirstOrDefault();
            XElement tarElement = SearchInNodes(nodes, soureId);
            XElement tarElement1 = SearchInNodes(nodes, id);
            // Both ids must exist, or one of the two lookups is null and this line throws before
            // the save.
            tarElement1.SetAttributeValue("CostRationTemplateLibId", tarElement.Attribute("CostRationTemplateLibId").Value);
            tarElement1.SetAttributeValue("CostRationTemplateLibName", tarElement.Attribute("CostRationTemplateLibName").Value);
            tarElement1.SetAttributeValue("CostRationTemplateCode", tarElement.Attribute("CostRationTemplateCode").Value);
            tarElement1.SetAttributeValue("CostRationTemplateName", tarElement.Attribute("CostRationTemplateName").Value);
            tarElement1.SetAttributeValue("CostRationTemplateUnit", tarElement.Attribute("CostRationTemplateUnit").Value);
            tarElement1.SetAttributeValue("CostRationTemplateType", tarElement.Attribute("CostRationTemplateType").Value);
            xEle.Save(FilePath);

            // Returns the source node, not the node that was changed. The tree is saved but not
            // reloaded.
            return tarElement;

        }

        /// <summary>
        /// 删除结点
        /// </summary>
        /// <param name="id"></param>
        public void Delete(string id)
        {
            XElement nodes = xEle.Elements("CostRationTemplate").Select(e => e).FirstOrDefault();
            // An id that is not found gives null, and the Remove call below then throws inside the
            // try, so nothing is saved.
            XElement tarElement = SearchInNodes(nodes, id.ToString());
            try
            {
                // Remove takes the node's whole subtree, so descendants linked by ParentId go with
                // it.
                tarElement.Remove();
                //保存XML改动至文件             
                xEle.Save(FilePath);
                Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        private void Reload()
        {
            // Writes the in-memory tree to the file and drops XmlDoc so it rereads the file;
            // unlike Refresh, the tree itself is kept as it is.
            xEle.Save(FilePath);
            _xmlDoc = null;
        }

        /// <summary>
        /// 重载
        /// </summary>
        private void Refresh()
        {
            // Replaces the tree with what is on disk, so edits not yet saved are discarded.
            xEle = (XElement)XElementEx.Load(FilePath);
            // Clearing the field makes the next XmlDoc get load the file, keeping both views in
            // step.
            _xmlDoc = null;
        }

        /// <summary>
        /// 获取模板结点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CostRationTemplate GetNodesByNodeId(string id)
        {
            XElement nodes = xEle.Elements("CostRationTemplate").Select(e => e).FirstOrDefault();
            XElement tarElement = SearchInNodes(nodes, id);
            // Null for an unknown id; otherwise the node's XML text, including its nested
            // children, is handed to XmlSerialize.
            if (tarElement == null) return null;
            return XmlSerialize.DeserializeXML<CostRationTemplate>(tarElement.ToString());
        }

        /// <summary>
        /// 格式化结点
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public CostRationTemplate FormatNode(string content)
        {
            // Accepts any XML text that XmlSerialize can turn into a CostRationTemplate, whether
            // or not it came from this file.
            return XmlSerialize.DeserializeXML<CostRationTemplate>(content);
        }
        /// <summary>
        /// 查找元素
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="findStr"></param>
        /// <returns></returns>
        public XElement SearchInNodes(XElement xmlNode, string findStr)
        {
            // Searches by CostRationTemplateId, the key that every insert method sets.
            return SearchInNodes(xmlNode, "CostRationTemplateId", findStr);
        }



        /// <summary>
        /// 查找元素
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public XElement SearchInNodes(XElement xmlNode, string fieldName, string value)
        {
            // Checks every direct child first, then descends into each child in document order,
            // returning the first match. For example, a match among the direct children wins over
            // a match deeper under the first child.
            XElement result = null;
            // Every CostRationTemplates child must have the fieldName attribute, since a missing
            // one throws when Value is read.
            var nodeList = from ele in xmlNode.Elements("CostRationTemplates")
                           where ele.Attribute(fieldName).Value == value
                           select ele;

            if (nodeList.FirstOrDefault() != null)
            {
                result = nodeList.FirstOrDefault<XElement>();
                return result;
            }
            else if (xmlNode.HasElements)
            {
                // HasElements is true for any child element, but only CostRationTemplates children
                // are visited here.
                var nodes = xmlNode.Elements("CostRationTemplates").GetEnumerator();
                while (nodes.MoveNext())
                {
                    var nextNode = nodes.Current;
                    result = SearchInNodes(nextNode, fieldName, value);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            // Null when neither this level nor any subtree holds the value.
            return result;
        }

        /// <summary>
        /// 查找元素
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public XElement SearchInNodes(string fieldName, string value)
        {
            // Searches under the first container only; an empty file tree returns null instead of
            // throwing.
            XElement xmlNode = xEle.Elements("CostRationTemplate").FirstOrDefault();
            if (xmlNode == null)
            {
                return null;
            }
            return SearchInNodes(xmlNode, fieldName, value);
        }

        /// <summary>
        /// 导入将库模板
        /// </summary>
        /// <param name="path1"></param>
        public void ImportTemplate(string path1)
        {
            // Imported ids are numbered from the current counter (1 when the container has none
            // yet) in visiting order, parent before children. The counter is then set one past the
            // last id used. For example, with Id="5", one root with two children gets ids 5, 6 and
            // 7, and Id becomes 8. Existing nodes keep their ids.
            int nums = xEle.Elements("CostRationTemplate").Select(e => e.Attribute("Id") == null ? 1 : int.Parse(e.Attribute("Id").Value)).FirstOrDefault();

            // The file being imported is read here; the target tree is this instance's in-memory
            // xEle.
            XElement model = (XElement)XElementEx.Load(path1);

            var nodeList = from ele in xEle.Elements("CostRationTemplate") select ele;

            // Each CostRationTemplate element directly under the imported file's root becomes a
            // new top-level node, and its CostRationTemplates children are copied below it.
            foreach (XElement sourceE in model.Elements("CostRationTemplate").Select(e => e))
            {
                XElement newEle = CreateTemplate();
                // The id comes from the running counter and not from the imported file, so
                // imported ids cannot collide with ids the counter has not yet reached.
                newEle.SetAttributeValue("CostRationTemplateId", nums);
                newEle.SetAttributeValue("CostRationTemplateLibId", sourceE.Attribute("CostRationTemplateLibId").Value);
                newEle.SetAttributeValue("CostRationTemplateLibName", sourceE.Attribute("CostRationTemplateLibName").Value);
                newEle.SetAttributeValue("CostRationTemplateCode", sourceE.Attribute("CostRationTemplateCode").Value);
                newEle.SetAttributeValue("CostRationTemplateName", sourceE.Attribute("CostRationTemplateName").Value);
                newEle.SetAttributeValue("CostRationTemplateUnit", sourceE.Attribute("CostRationTemplateUnit").Value);
                newEle.SetAttributeValue("CostRationTemplateType", sourceE.Attribute("CostRationTemplateType").Value);
                newEle.SetAttributeValue("ParentId", "");
                nums = nums + 1;

                // Added to the first container of this file, after any nodes already there.
                nodeList.FirstOrDefault().Add(newEle);

                //遍历子
                foreach (var ele in sourceE.Elements("CostRationTemplates").Select(e => e))
                {
                    // nums is passed by reference so the numbering carries on through every level
                    // of the subtree and into the next imported root.
                    ImportChildElement(newEle, ele, ref nums);
                }
            }
            // The counter is written back once, after the last node, as one past the highest id
            // handed out.
            nodeList.FirstOrDefault().SetAttributeValue("Id", nums);

            // Reload saves the tree and drops XmlDoc; the tree in memory is already current, so it
            // is not reloaded.
            Reload();
        }
        /// <summary>
        /// 导入基库结点到指定结点下
        /// </summary>
        /// <param name="dirE"></param>
        /// <param name="sourceE"></param>
        /// <param name="num"></param>
        public void ImportChildElement(XElement dirE, XElement sourceE, ref int num)
        {
            //生成一个新元素
            XElement newEle = CreateTemplate();
            // Takes the current counter as the new id and advances it only after the node is
            // added, so a parent always gets a lower id than its children.
            newEle.SetAttributeValue("CostRationTemplateId", num);
            newEle.SetAttributeValue("CostRationTemplateLibId", sourceE.Attribute("CostRationTemplateLibId").Value);
            newEle.SetAttributeValue("CostRationTemplateLibName", sourceE.Attribute("CostRationTemplateLibName").Value);
            newEle.SetAttributeValue("CostRationTemplateCode", sourceE.Attribute("CostRationTemplateCode").Value);
            newEle.SetAttributeValue("CostRationTemplateName", sourceE.Attribute("CostRationTemplateName").Value);
            newEle.SetAttributeValue("CostRationTemplateUnit", sourceE.Attribute("CostRationTemplateUnit").Value);
            // ParentId points at the new parent's new id, not the id it had in the imported file,
            // so parent links follow the new numbering.
            newEle.SetAttributeValue("ParentId", dirE.Attribute("CostRationTemplateId").Value);

            dirE.Add(newEle);
            // The counter moves on before the children are visited, giving a pre-order numbering
            // over the whole subtree.
            num = num + 1;
            foreach (var ele in sourceE.Elements("CostRationTemplates").Select(e => e))
            {
                // Recursion follows the imported file's nesting; each level adds its children
                // under the element just created.
                ImportChildElement(newEle, ele, ref num);
            }
        }
    }
}
