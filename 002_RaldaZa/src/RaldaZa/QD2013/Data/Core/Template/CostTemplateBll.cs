/*
 * Edits a cost template stored as an XML file of nested RowInfo rows, holding two in-memory views
 * of the same file. The first view, root, is an XElement tree used by the id-based methods; the
 * second, XmlDoc, is an XmlDocument loaded on demand and used by the methods that take XmlElement
 * arguments. Each editing method that succeeds writes its view back to filePath at once, and most
 * of the XElement methods then call ReloadRoot, which rereads root and drops the cached XmlDoc. In
 * the XElement methods the first top-level RowInfo acts as a container: its sort_num attribute is
 * the next id to hand out, and SearchInNodes looks for rows beneath it. ImportTemplate and
 * ImportChildElement copy a whole row tree from another template file, numbering ids in pre-order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Template.Model;
using System.Xml.Linq;


namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 模板业务类
    /// </summary>
    public class CostTemplateBll
    {
        /// <summary>
        /// XElement tree of the whole template file; ReloadRoot and Update replace it, so elements
        /// taken from it earlier belong to a discarded tree once either runs.
        /// </summary>
        private XElement root;
        /// <summary>
        /// The file both views are loaded from and saved to; every save overwrites it in full.
        /// </summary>
        private string filePath;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">模板路径</param>
        public CostTemplateBll(string path)
        {
            this.filePath = path;
            // Only the XElement view is read here; the XmlDocument view waits until XmlDoc is
            // first used.
            this.root = XElementEx.Load(path);
        }

        /// <summary>
        /// Cached XmlDocument behind XmlDoc; null means the next access reloads it from filePath.
        /// </summary>
        private XmlDocument xmlDoc;
        
        /// <summary>
        /// 模板文档
        /// </summary>
        public XmlDocument XmlDoc
        {
            get
            {
                // XmlDoc is loaded from the file on first use, and again after root is saved and
                // reloaded through ReloadRoot.
                if (xmlDoc == null)
                {
                    xmlDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                }
                return xmlDoc;
            }
            // A document set here replaces the cached one, and the XmlDocument-based methods then
            // save that document over filePath.
            set { xmlDoc = value; }
            
        }



        #region 显示基本信息

        /// <summary>
        /// 创建XElement
        /// </summary>
        /// <returns></returns>
        private XElement NewElement()
        {
            // Blank row with every data column present as an empty attribute, so later reads of
            // Attribute(name).Value in Copy and the import methods find each column on rows this
            // class created; callers overwrite id and parent_id, and no sort_num is set.
            XElement ele = new XElement("RowInfo");
            ele.SetAttributeValue("id", "");
            ele.SetAttributeValue("shebei_code", "");
            ele.SetAttributeValue("code", "");
            ele.SetAttributeValue("shebei_name", "");
            ele.SetAttributeValue("shebei_cost_code", "");
            ele.SetAttributeValue("specs", "");
            ele.SetAttributeValue("number", "");
            ele.SetAttributeValue("u_name", "");
            ele.SetAttributeValue("zg_name", "");
            ele.SetAttributeValue("machine", "");
            ele.SetAttributeValue("price", "");
            ele.SetAttributeValue("zg_price", "");
            ele.SetAttributeValue("o_price", "");
            ele.SetAttributeValue("layer_num", "");
            ele.SetAttributeValue("fl_value", "");
            ele.SetAttributeValue("sj_price", "");
            ele.SetAttributeValue("parent_id", "");

            return ele;
        }
        /// <summary>
        /// 创建XmlElement
        /// </summary>
        /// <param name="attributes">属性</param>
        /// <returns></returns>
        private XmlElement NewElement(List<string> attributes)
        {
            // The element is created by XmlDoc, so it can be appended into that document without
            // ImportNode.
            XmlElement xmlE = XmlDoc.CreateElement("RowInfo");
            foreach (var item in attributes)
            {
                if (xmlE.Attributes.GetNamedItem(item) == null)
                    XmlDoc.CreateAttribute(item, xmlE.Name);

                // Each listed name ends up as one empty attribute; a name listed twice only sets
                // the same attribute again.
                xmlE.SetAttribute(item, "");
            }
            return xmlE;
        }
        /// <summary>
        /// 检查根下是否存在节点
        /// </summary>
        /// <returns></returns>
        public bool IsValidate()
        {
            bool result;
            // True when root has at least one direct RowInfo child; nested rows are not looked at.
            IEnumerable<XElement> rows = from e in root.Elements("RowInfo")
                                         select e;
            if (rows.FirstOrDefault() == null)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public XmlElement Add(List<string> attributes)
        {
            try
            {
                // GetElementsByTagName returns every RowInfo at any depth in document order, the
                // top-level container included.
                XmlNodeList rows = this.XmlDoc.GetElementsByTagName("RowInfo");//获取所有节点
                int sortNum = 1;
                foreach (var item in rows)//修改所有行info的序号
                {
                    XmlElement xmlE = (XmlElement)item;
                    // Each row's sort_num is raised by one, and sortNum keeps the raised value of
                    // the last row in document order. Example: rows with sort_num 3 and 5 become 4
                    // and 6, and sortNum ends as 6; with no rows it stays 1. A missing or
                    // non-integer sort_num makes int.Parse throw, so the method returns null, and
                    // rows already raised keep the new value in the cached XmlDoc without being
                    // saved.
                    sortNum = int.Parse(xmlE.GetAttribute("sort_num")) + 1;
                    xmlE.SetAttribute("sort_num", sortNum.ToString());
                }

                XmlElement rowInfo = NewElement(attributes);
                // The new row takes the last row's raised sort_num as its id; it gets no sort_num
                // of its own unless the attribute list names one.
                rowInfo.SetAttribute("id", sortNum.ToString());
                
                // SelectSingleNode("Tables") from the document node matches only a document
                // element named Tables, and the row goes at the end of that element's second child
                // node; if either is absent the call throws and the method returns null.
                XmlDoc.SelectSingleNode("Tables").ChildNodes[1].AppendChild(rowInfo);
                // Only the XmlDocument view is saved; root is not reloaded here, so the XElement
                // methods keep working on the tree read before this call until something reloads
                // it.
                XmlDoc.Save(filePath);
                
                return rowInfo;
            }
            catch (Exception )
            {
                // Any failure, including a bad sort_num or a missing Tables element, comes back as
                // null rather than as an exception.
                return null;
            }
        }


        /// <summary>
        /// 通过父id添加
        /// </summary>
        /// <param name="attributes">属性列表</param>
        /// <param name="parentElement">父节点</param>
        /// <returns></returns>
        public XmlElement AddByParentId(List<string> attributes, XmlElement parentElement)
        {
            try
            {
                // Same numbering pass as in Add: every RowInfo's sort_num is raised, and the last
                // row's value becomes the new id.
                XmlNodeList rows = this.XmlDoc.GetElementsByTagName("RowInfo");//获取所有节点
                int sortNum = 1;
                foreach (var item in rows)
                {
                    XmlElement xmlE = (XmlElement)item;
                    sortNum = int.Parse(xmlE.GetAttribute("sort_num")) + 1;
                    xmlE.SetAttribute("sort_num", sortNum.ToString());
                }
                XmlElement rowInfo = NewElement(attributes);
                rowInfo.SetAttribute("id", sortNum.ToString());
                // The new row records the parent's id and is nested inside the parent element, so
                // parent_id and XML nesting agree.
                rowInfo.SetAttribute("parent_id", parentElement.GetAttribute("id"));//父子关系
                
                parentElement.AppendChild(rowInfo);
                XmlDoc.Save(filePath);
                return rowInfo;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="attributes"></param>
        /// <param name="selectElement"></param>
        /// <returns></returns>
        public XmlElement Insert(List<string> attributes, XmlElement selectElement)
        {
            try
            {
                // Same numbering pass as in Add, with the same rule that every RowInfo needs an
                // integer sort_num.
                XmlNodeList rows = this.XmlDoc.GetElementsByTagName("RowInfo");//获取所有节点
                int sortNum = 1;
                foreach (var item in rows)
                {
                    XmlElement xmlE = (XmlElement)item;
                    sortNum = int.Parse(xmlE.GetAttribute("sort_num")) + 1;
                    xmlE.SetAttribute("sort_num", sortNum.ToString());
                }
                XmlElement rowInfo = NewElement(attributes);
                rowInfo.SetAttribute("id", sortNum.ToString());
                rowInfo.SetAttribute("parent_id", selectElement.GetAttribute("parent_id"));
                
                // The row is placed directly before the selected row as its sibling, so it shares
                // that row's parent_id; a selected element with no parent makes this throw and the
                // method return null.
                selectElement.ParentNode.InsertBefore(rowInfo, selectElement);
                XmlDoc.Save(filePath);
                return rowInfo;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="selectElement"></param>
        /// <returns></returns>
        public bool Delete(XmlElement selectElement)
        {
            try
            {
                // Removing the element also removes every row nested inside it.
                selectElement.ParentNode.RemoveChild(selectElement);//删除该节点
                XmlDoc.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as an element that has no parent, gives false instead of an
                // exception.
                return false;
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="pasteElement"></param>
        /// <param name="selectElement"></param>
        public XmlElement Paste(XmlElement pasteElement, XmlElement selectElement)
        {
            try
            {
                XmlNodeList rows = XmlDoc.GetElementsByTagName("RowInfo");//获取所有节点
                int sortNum = 1;

                foreach (var item in rows)//修改所有行info
                {
                    XmlElement xmlE = (XmlElement)item;
                    sortNum = int.Parse(xmlE.GetAttribute("sort_num")) + 1;
                    xmlE.SetAttribute("sort_num", sortNum.ToString());
                }

                // These attribute changes are made on the caller's element before it is imported,
                // so the element passed in is altered too.
                pasteElement.SetAttribute("id", sortNum.ToString());
                if (selectElement != null)
                {
                    // The pasted row joins the selected row's level and takes its parent_id, while
                    // a null selection makes it a top-level row with parent_id -1.
                    pasteElement.SetAttribute("parent_id", selectElement.GetAttribute("parent_id"));
                }
                else
                {
                    pasteElement.SetAttribute("parent_id", "-1");
                }

                // ImportNode makes a deep copy owned by XmlDoc, so the source may come from
                // another document. The copy is appended at the end of the selected row's parent,
                // not next to the selected row, and nested rows keep the ids and parent_ids they
                // already had. The imported copy is returned, not the argument.
                pasteElement = (XmlElement)(selectElement != null ? selectElement.ParentNode : XmlDoc.SelectSingleNode("Tables").ChildNodes[1]).AppendChild(XmlDoc.ImportNode(pasteElement, true));
                XmlDoc.Save(filePath);
                return pasteElement;

            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <returns>返回id</returns>
        public string Insert()
        {
            // The id-based methods share one pattern: the first top-level RowInfo is the container
            // whose sort_num holds the next free id, and an empty root makes the later calls on
            // rows.FirstOrDefault() throw.
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            // ids is a lazy query, so each FirstOrDefault below reads the container's sort_num
            // afresh; the value stays unchanged until the write at the end, so both reads give the
            // same number.
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            XElement element = NewElement();
            // Example: a container with sort_num 7 gives the new row id 7 and is then set to 8.
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", "-1");

            // rows.Elements gathers the direct RowInfo children of every top-level row; the new
            // row goes after the last of them, or into the container when there are none.
            if (rows.Elements("RowInfo").LastOrDefault() == null)
            {
                rows.FirstOrDefault().Add(element);
            }
            else
            {
                rows.Elements("RowInfo").LastOrDefault().AddAfterSelf(element);
            }
            // Raising the counter after the insert makes the next id-based insert hand out the
            // following number.
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="columns">列值</param>
        /// <returns>返回id</returns>
        public string Insert(Dictionary<string, string> columns)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", "-1");

            // Column values are applied after the defaults, so a key such as id or parent_id
            // replaces the generated value and the returned id is then the caller's; the counter
            // still advances.
            foreach (var keyPair in columns)
            {
                element.SetAttributeValue(keyPair.Key, keyPair.Value);
            }

            if (rows.Elements("RowInfo").LastOrDefault() == null)
            {
                rows.FirstOrDefault().Add(element);
            }
            else
            {
                rows.Elements("RowInfo").LastOrDefault().AddAfterSelf(element);
            }
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回插入ID</returns>
        public string InsertAt(string id)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            // The anchor is searched for below the container only, so an id that matches the
            // container itself is not found; an unknown id leaves c null, and the next use of c
            // throws.
            XElement c = SearchInNodes(rows.FirstOrDefault(), id);

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            // The new row is a sibling of the anchor, so it copies the anchor's parent_id.
            element.SetAttributeValue("parent_id", c.Attribute("parent_id").Value);

            // The row is placed immediately before the anchor, inside the anchor's parent.
            c.AddBeforeSelf(element);
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回插入ID</returns>
        public string InsertAt(string id, Dictionary<string, string> columns)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            XElement c = SearchInNodes(rows.FirstOrDefault(), id);

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", c.Attribute("parent_id").Value);

            // As in Insert(columns), keys applied here override the generated id and the copied
            // parent_id.
            foreach (var keyPair in columns)
            {
                element.SetAttributeValue(keyPair.Key, keyPair.Value);
            }

            c.AddBeforeSelf(element);
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回插入ID</returns>
        public string InsertAfter(string id)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            XElement c = SearchInNodes(rows.FirstOrDefault(), id);

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", c.Attribute("parent_id").Value);

            // The row is placed immediately after the anchor, at the same level.
            c.AddAfterSelf(element);
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回插入ID</returns>
        public string InsertAfter(string id, Dictionary<string, string> columns)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            XElement c = SearchInNodes(rows.FirstOrDefault(), id);

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", c.Attribute("parent_id").Value);

            foreach (var keyPair in columns)
            {
                element.SetAttributeValue(keyPair.Key, keyPair.Value);
            }

            // Same placement as InsertAfter(id), made after the column values have been applied.
            c.AddAfterSelf(element);
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }



        /// <summary>
        /// 在父节点下插入
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns>插入的节点ID</returns>
        public string Insert(string parentId)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            // Here the found row is the parent, and the new row becomes its last child with
            // parent_id set to parentId.
            XElement c = SearchInNodes(rows.FirstOrDefault(), parentId.ToString());

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", parentId.ToString());

            // LastNode counts any node, text included, so when the parent has content the row is
            // added after it, and when the parent is empty the row becomes its first child; either
            // way the new row ends up last.
            if (c.LastNode == null)
            {
                c.Add(element);
            }
            else
            {
                c.LastNode.AddAfterSelf(element);
            }
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);

            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 在父节点下插入
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns>插入的节点ID</returns>
        public string Insert(string parentId, Dictionary<string, string> columns)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));
            // Same lookup as Insert(parentId); a parentId not found below the container leaves c
            // null and throws below.
            XElement c = SearchInNodes(rows.FirstOrDefault(), parentId.ToString());

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", parentId.ToString());

            // Keys applied here can overwrite both the generated id and the parent_id just set.
            foreach (var keyPair in columns)
            {
                element.SetAttributeValue(keyPair.Key, keyPair.Value);
            }

            if (c.LastNode == null)
            {
                c.Add(element);
            }
            else
            {
                c.LastNode.AddAfterSelf(element);
            }
            rows.Select(e => e).FirstOrDefault().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);

            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入子节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回插入ID</returns>
        public string InsertChild(string id)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));

            // Gives the same placement as Insert(parentId): the row is added as the last child of
            // the row with this id.
            XElement c = SearchInNodes(rows.FirstOrDefault(), id.ToString());

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", id.ToString());

            c.Add(element);

            // Unlike the other inserts, the counter is reached through Single(), which throws
            // InvalidOperationException unless root has exactly one top-level RowInfo; if it
            // throws, the new row is already in memory but not saved.
            root.Elements("RowInfo").Select(e => e).Single().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }

        /// <summary>
        /// 插入子节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回插入ID</returns>
        public string InsertChild(string id, Dictionary<string, string> columns)
        {
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);
            IEnumerable<int> ids = rows.Select(e => Convert.ToInt32(e.Attribute("sort_num").Value));

            XElement c = SearchInNodes(rows.FirstOrDefault(), id.ToString());

            XElement element = NewElement();
            element.SetAttributeValue("id", ids.FirstOrDefault());
            element.SetAttributeValue("parent_id", id.ToString());

            foreach (var keyPair in columns)
            {
                element.SetAttributeValue(keyPair.Key, keyPair.Value);
            }

            c.Add(element);

            // Same Single() requirement as in InsertChild(id).
            root.Elements("RowInfo").Select(e => e).Single().Attribute("sort_num").Value = (ids.FirstOrDefault() + 1).ToString();
            root.Save(filePath);
            ReloadRoot();
            return element.Attribute("id").Value;
        }



        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="fieldName">列名</param>
        /// <param name="fieldValue">列值</param>
        /// <param name="id">节点id</param>
        public void Update(string fieldName, string fieldValue, string id)
        {
            XElement rows = null, h = null;

            // root is reread from the file before the change, so the edit applies to the saved
            // contents, including anything the XmlDocument-based methods wrote since root was last
            // loaded; the cached XmlDoc is not cleared afterwards.
            root = XElementEx.Load(filePath);
            rows = root.Elements("RowInfo").Select(e => e).FirstOrDefault();
            h = SearchInNodes(rows, id);

            // An id not found below the container is ignored, and nothing is saved.
            if (h == null)
                return;

            // The attribute must already exist on the row: Attribute returns null for an absent
            // name, and setting Value then throws.
            h.Attribute(fieldName).Value = fieldValue;
            root.Save(filePath);
        }



        /// <summary>
        /// 拷贝源节点的属性到当前节点
        /// </summary>
        /// <param name="soureId">源节点</param>
        /// <param name="id">当前节点</param>
        /// <returns>源节点</returns>
        public XElement Copy(string soureId, string id)
        {
            XElement rows = null, h = null;

            // Both rows are searched for below the container; an unknown source or target id
            // leaves h or e2 null, and the copying throws.
            rows = root.Elements("RowInfo").Select(e => e).FirstOrDefault();

            h = SearchInNodes(rows, soureId);

            XElement e2 = SearchInNodes(rows, id);
            // The fifteen data columns are copied, while the target keeps its own id and parent_id
            // and so stays in its place in the tree.
            e2.SetAttributeValue("shebei_code", h.Attribute("shebei_code").Value);
            e2.SetAttributeValue("code", h.Attribute("code").Value);
            e2.SetAttributeValue("shebei_name", h.Attribute("shebei_name").Value);
            e2.SetAttributeValue("shebei_cost_code", h.Attribute("shebei_cost_code").Value);
            e2.SetAttributeValue("specs", h.Attribute("specs").Value);
            e2.SetAttributeValue("number", h.Attribute("number").Value);
            e2.SetAttributeValue("u_name", h.Attribute("u_name").Value);
            e2.SetAttributeValue("zg_name", h.Attribute("zg_name").Value);
            e2.SetAttributeValue("machine", h.Attribute("machine").Value);
            e2.SetAttributeValue("price", h.Attribute("price").Value);
            e2.SetAttributeValue("zg_price", h.Attribute("zg_price").Value);
            e2.SetAttributeValue("o_price", h.Attribute("o_price").Value);
            e2.SetAttributeValue("layer_num", h.Attribute("layer_num").Value);
            e2.SetAttributeValue("fl_value", h.Attribute("fl_value").Value);
            e2.SetAttributeValue("sj_price", h.Attribute("sj_price").Value);
            root.Save(filePath);
            // Returns the source row; root is saved but not reloaded, and the cached XmlDoc is
            // left as it was.
            return h;
        }



        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">节点id</param>
        public void Delete(string id)
        {
            XElement rows = null, h = null;

            rows = root.Elements("RowInfo").Select(e => e).FirstOrDefault();
            h = SearchInNodes(rows, id.ToString());

            // An id not found leaves h null, and the resulting exception is swallowed, so deleting
            // an unknown id changes and saves nothing; a found row is removed with all rows nested
            // in it.
            try
            {
                h.Remove();
                root.Save(filePath);

                ReloadRoot();
            }
            catch
            {

            }
        }

        private void SaveRoot()
        {
            root.Save(filePath);
        }
        private void ReloadRoot()
        {
            // Both views are refreshed together: root is reread here, and clearing xmlDoc makes
            // the next XmlDoc access load the same saved file.
            root = XElementEx.Load(filePath);
            xmlDoc = null;
        }
        #endregion


        #region 遍历

        /// <summary>
        /// 遍历显示
        /// </summary>
        /// <param name="id">查询的ID</param>
        /// <returns>查询到的节点值</returns>
        public CostTemplate GetNodesByNodeId(string id)
        {
            XElement rows = null, h = null;
            // rows was just set to null, so the container is always looked up here.
            if (rows == null)
                rows = root.Elements("RowInfo").Select(e => e).FirstOrDefault();
            h = SearchInNodes(rows, id.ToString());
            if (h == null)
                return null;
            // h.ToString() gives the row's XML with all its nested rows, and that text is
            // deserialized into a CostTemplate; an id that is not found returns null instead.
            return XmlSerialize.DeserializeXML<CostTemplate>(h.ToString());
        }

        /// <summary>
        /// 递归查找指定ID的节点
        /// </summary>
        /// <param name="xmlNode">当前Node上查找</param>
        /// <param name="findStr">所要定位查询的Node</param>
        /// <returns></returns>
        public XElement SearchInNodes(XElement xmlNode, String findStr)
        {
            XElement retElement = null;

            // First checks only the direct RowInfo children of xmlNode; a child RowInfo without an
            // id attribute makes this comparison throw.
            var rows = from e in xmlNode.Elements("RowInfo")
                       where e.Attribute("id").Value == findStr
                       select e;


            if (rows.FirstOrDefault() != null)
                return rows.FirstOrDefault();

            // A node with no child elements ends the search on this branch with null.
            if (!xmlNode.HasElements)
                return retElement;

            // The search goes depth-first over the children in document order and stops at the
            // first match. Example: searching for 12 under a container with rows 1 and 2, where
            // row 2 holds row 12, finds no direct match, recurses into row 1 and gets null, then
            // recurses into row 2 and returns row 12.
            foreach (var item in xmlNode.Elements("RowInfo"))
            {
                if (retElement == null)
                    retElement = SearchInNodes(item, findStr);
                else
                    return retElement;
            }

            return retElement;
        }

        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="path1"></param>
        public void ImportTemplate(string path1)
        {
            // Imported rows are numbered from 1 in pre-order; this counter is passed by reference
            // into ImportChildElement, so every level draws from one sequence.
            int sort_num = 1;

            //获取首节点
            IEnumerable<XElement> rows = root.Elements("RowInfo").Select(e => e);

            //获取相应数据
            XElement theRoot = XElementEx.Load(path1);
            // Every top-level RowInfo of the source file is imported as a top-level row with
            // parent_id -1, and its nested rows follow it.
            IEnumerable<XElement> rows1 = theRoot.Elements("RowInfo").Select(e => e);
            foreach (XElement h in rows1)
            {
                XElement element = NewElement();
                element.SetAttributeValue("id", sort_num);
                element.SetAttributeValue("shebei_code", h.Attribute("shebei_code").Value);
                element.SetAttributeValue("code", h.Attribute("code").Value);
                element.SetAttributeValue("shebei_name", h.Attribute("shebei_name").Value);
                // shebei_cost_code is cleared on import rather than copied; every other data
                // column comes from the source row, which must carry each of them or the .Value
                // read throws.
                element.SetAttributeValue("shebei_cost_code", "");
                element.SetAttributeValue("specs", h.Attribute("specs").Value);
                element.SetAttributeValue("number", h.Attribute("number").Value);
                element.SetAttributeValue("u_name", h.Attribute("u_name").Value);
                element.SetAttributeValue("zg_name", h.Attribute("zg_name").Value);
                element.SetAttributeValue("machine", h.Attribute("machine").Value);
                element.SetAttributeValue("price", h.Attribute("price").Value);
                element.SetAttributeValue("zg_price", h.Attribute("zg_price").Value);
                element.SetAttributeValue("o_price", h.Attribute("o_price").Value);
                element.SetAttributeValue("layer_num", h.Attribute("layer_num").Value);
                element.SetAttributeValue("fl_value", h.Attribute("fl_value").Value);
                element.SetAttributeValue("sj_price", h.Attribute("sj_price").Value);
                element.SetAttributeValue("parent_id", "-1");
                sort_num++;
                // Imported rows are appended inside the current file's first top-level RowInfo,
                // after any rows already there.
                rows.FirstOrDefault().Add(element);

                //遍历孩子结点
                foreach (XElement j in h.Elements("RowInfo").Select(e => e))
                {
                    ImportChildElement(element, j, ref sort_num);
                }
            }
            // Example: importing two top-level rows, the first with one child, gives ids 1, 2 for
            // the child and 3, and leaves the container's sort_num at 4, the next free id. root is
            // saved but not reloaded, and the cached XmlDoc is left as it was.
            rows.FirstOrDefault().SetAttributeValue("sort_num", sort_num);
            root.Save(filePath);
        }

        /// <summary>
        /// 导入模板中某个节点的子节点到当前模板节点下
        /// </summary>
        /// <param name="dirE">当前模板节点</param>
        /// <param name="sourceE">要导入的节点</param>
        /// <param name="num">当前节点中的最大id</param>
        public void ImportChildElement(XElement dirE, XElement sourceE, ref int num)
        {
            XElement element = NewElement();

            // The row takes the current counter value, and the counter is raised before the
            // children are visited, so a parent always gets a smaller id than its descendants.
            element.SetAttributeValue("id", num);
            element.SetAttributeValue("shebei_code", sourceE.Attribute("shebei_code").Value);
            element.SetAttributeValue("code", sourceE.Attribute("code").Value);
            element.SetAttributeValue("shebei_name", sourceE.Attribute("shebei_name").Value);
            element.SetAttributeValue("shebei_cost_code", "");
            element.SetAttributeValue("specs", sourceE.Attribute("specs").Value);
            element.SetAttributeValue("number", sourceE.Attribute("number").Value);
            element.SetAttributeValue("u_name", sourceE.Attribute("u_name").Value);
            element.SetAttributeValue("zg_name", sourceE.Attribute("zg_name").Value);
            element.SetAttributeValue("machine", sourceE.Attribute("machine").Value);
            element.SetAttributeValue("price", sourceE.Attribute("price").Value);
            element.SetAttributeValue("zg_price", sourceE.Attribute("zg_price").Value);
            element.SetAttributeValue("o_price", sourceE.Attribute("o_price").Value);
            element.SetAttributeValue("layer_num", sourceE.Attribute("layer_num").Value);
            element.SetAttributeValue("fl_value", sourceE.Attribute("fl_value").Value);
            element.SetAttributeValue("sj_price", sourceE.Attribute("sj_price").Value);
            //增加父元素
            element.SetAttributeValue("parent_id", dirE.Attribute("id").Value);
            num++;
            dirE.Add(element);
            //遍历孩子结点
            foreach (XElement j in sourceE.Elements("RowInfo").Select(e => e))
            {
                // The recursion follows the source nesting, so the copied rows mirror the source
                // tree under dirE.
                ImportChildElement(element, j, ref num);
            }
        }

        #endregion

    }

  

}
