/*
 * Edits a tree of nested "tr" XML elements that is held in the root field and saved to the file at
 * path. Every lookup goes through SearchInNodes, which starts at the first top-level "tr" and
 * finds a descendant "tr" whose "pare" child element equals a given string. The insert methods
 * build a node with CreateBlankNode and attach it under the match. They then write a counter into
 * the first top-level row's "rtn" attribute, save, and reload root. Update reloads root before
 * editing, while Copy and Delete edit the tree already in memory and then save it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 类别查询(编制说明可以使用类别查询，因为保存的原始文件内容)
    /// </summary>
    public partial class DirTemplateBll
    {
        #region methods
        /// <summary>
        /// 插入元素
        /// 默认建立与id想平级的元素，并获取id值属性
        /// 自增id值
        /// 由于不能连续两次更新doc数据，所以写入文件
        /// </summary>
        public string Insert(string parentId,
            Dictionary<string, string> columns)
        {
            //透过ID值找到父节点
            IEnumerable<XElement> row1 = from r in root.Elements("tr")
                                         select r;
            // These are the ids of the top-level rows. The query is lazy, so it is parsed again on
            // each use, and every top-level tr needs a numeric id attribute or int.Parse throws.
            // With no rows, FirstOrDefault gives 0.
            IEnumerable<int> rows = from r in row1
                                    select int.Parse(r.Attribute("id").Value);

            //父节点
            XElement searchResult = SearchInNodes(row1.FirstOrDefault(), parentId);
            //建立元素
            XElement newRow = CreateBlankNode(rows.FirstOrDefault(), parentId);
            // Column values are written after CreateBlankNode, so a key that matches an attribute
            // it set replaces that value. A null value removes the attribute.
            foreach (var item in columns)
            {
                newRow.SetAttributeValue(item.Key, item.Value);
            }

            //建立关系
            if (searchResult.LastNode == null)
                searchResult.Add(newRow);
            else
                searchResult.LastNode.AddAfterSelf(newRow);

            // Both branches above end with newRow as the last child of the match. The first
            // top-level row's rtn is then set from its id, not from the old rtn: for example, id 5
            // gives rtn "6".
            row1.FirstOrDefault().Attribute("rtn").Value = (rows.FirstOrDefault() + 1).ToString();

            // Saving and then reloading replaces root with a fresh tree. The newRow object is then
            // detached from it, but its id is still read from that object below.
            root.Save(path);
            root = XElement.Load(path);

            return newRow.Attribute("id").Value;
        }
        /// <summary>
        /// 插入元素
        /// 默认建立与id想平级的元素，并获取id值属性
        /// 自增id值
        /// 由于不能连续两次更新doc数据，所以写入文件
        /// </summary>
        public string Insert(string parentId)
        {
            IEnumerable<XElement> row1 = from r in root.Elements("tr")
                                         select r;
            IEnumerable<int> rows = from r in row1
                                    select int.Parse(r.Attribute("id").Value);
            // parentId is compared with "pare" child elements, not with id attributes. If nothing
            // matches, searchResult is null and attaching the row throws before anything is saved.
            XElement searchResult = SearchInNodes(row1.FirstOrDefault(), parentId);

            //建立元素
            XElement newRow = CreateBlankNode(rows.FirstOrDefault(), parentId);

            //建立关系
            if (searchResult.LastNode == null)
                searchResult.Add(newRow);
            else
                searchResult.LastNode.AddAfterSelf(newRow);

            row1.FirstOrDefault().Attribute("rtn").Value = (rows.FirstOrDefault() + 1).ToString();

            root.Save(path);
            root = XElement.Load(path);

            return newRow.Attribute("id").Value;
        }

        /// <summary>
        /// 插入子元素
        /// 自增id值
        /// 由于不能连续两次更新doc数据，所以写入文件
        /// </summary>
        public string InsertChild(string id)
        {
            //透过ID值找到父节点
            IEnumerable<XElement> row1 = from r in root.Elements("tr")
                                         select r;
            IEnumerable<int> rows = from r in row1
                                    select int.Parse(r.Attribute("id").Value);
            // The new row always becomes the last child of the match, with no check on LastNode.
            XElement searchResult = SearchInNodes(row1.FirstOrDefault(), id);

            //建立元素
            XElement newRow = CreateBlankNode(rows.FirstOrDefault(), id);

            //建立关系
            searchResult.Add(newRow);

            // Single, unlike the FirstOrDefault used by Insert, throws unless root holds exactly
            // one top-level tr. If it throws, the row is already attached in memory but not saved.
            row1.Single<XElement>().Attribute("rtn").Value = (rows.FirstOrDefault() + 1).ToString();

            root.Save(path);
            root = XElement.Load(path);

            //返回数据
            return newRow.Attribute("id").Value;
        }

        /// <summary>
        /// 插入子元素
        /// 默认建立与id相同的父类，并增加子类，可自行指定子元素的列内容
        /// 由于不能连续两次更新doc数据，所以写入文件
        /// </summary>
        public string InsertChild(string id,
            Dictionary<string, string> columns)
        {
            //透过ID值找到父节点
            IEnumerable<XElement> row1 = from r in root.Elements("tr")
                                         select r;
            IEnumerable<int> rows = from r in row1
                                    select int.Parse(r.Attribute("id").Value);
            XElement searchResult = SearchInNodes(row1.FirstOrDefault(), id);

            //建立元素
            XElement newRow = CreateBlankNode(rows.FirstOrDefault(), id);
            // Column values overwrite attributes set by CreateBlankNode, as in Insert.
            foreach (var item in columns)
            {
                newRow.SetAttributeValue(item.Key, item.Value);
            }

            //建立关系
            searchResult.Add(newRow);

            row1.Single<XElement>().Attribute("rtn").Value = (rows.FirstOrDefault() + 1).ToString();

            root.Save(path);
            root = XElement.Load(path);

            //返回数据
            return newRow.Attribute("id").Value;
        }



        /// <summary>
        /// 透过String找到元素值
        /// </summary>
        public void Update(string fieldName, string fieldValue, string id)
        {
            //透过ID值找到父节点
            root = XElement.Load(path);
            // Reloading first discards any unsaved edits in memory. The named attribute must
            // already exist on the match, since assigning to a missing Attribute(fieldName)
            // throws.
            XElement source = root.Elements("tr").Select(r => r).FirstOrDefault();
            XElement searchResult = SearchInNodes(source, id);
            // An unmatched id leaves both the tree and the file unchanged.
            if (searchResult == null)
                return;

            //更新元素
            searchResult.Attribute(fieldName).Value = fieldValue;

            root.Save(path);
        }

        /// <summary>
        /// 复制信息
        /// 复制根据到信息存储
        /// </summary>
        public XElement Copy(string soureId, string id)
        {
            // Copy reads the current root without reloading it, so any unsaved edits are included
            // in what it saves.
            XElement source = root.Elements("tr").Select(r => r).FirstOrDefault();
            XElement searchSource = SearchInNodes(source, soureId);

            XElement searchResult = SearchInNodes(source, id);
            // All nine attributes must exist on the source. A missing one throws before the save,
            // leaving the target partly updated in memory only.
            searchResult.SetAttributeValue("title1", searchSource.Attribute("title1").Value);
            searchResult.SetAttributeValue("nav1", searchSource.Attribute("nav1").Value);
            searchResult.SetAttributeValue("filePath", searchSource.Attribute("filePath").Value);
            searchResult.SetAttributeValue("status", searchSource.Attribute("status").Value);
            searchResult.SetAttributeValue("attri1", searchSource.Attribute("attri1").Value);
            searchResult.SetAttributeValue("r1", searchSource.Attribute("r1").Value);
            searchResult.SetAttributeValue("r1Desc", searchSource.Attribute("r1Desc").Value);
            searchResult.SetAttributeValue("r2", searchSource.Attribute("r2").Value);
            searchResult.SetAttributeValue("r2Desc", searchSource.Attribute("r2Desc").Value);

            root.Save(path);

            // The source element is returned, not the updated target.
            return searchSource;
        }

        /// <summary>
        /// 删除元素
        /// </summary>
        public void Delete(string id)
        {
            //透过ID值找到节点
            XElement source = root.Elements("tr").Select(r => r).FirstOrDefault();
            XElement searchResult = SearchInNodes(source, id.ToString());

            //删除元素
            try
            {
                // A null match or a failed save is silently swallowed. If Remove succeeds but Save
                // fails, the tree in memory no longer matches the file.
                searchResult.Remove();
                root.Save(path);
                root = XElement.Load(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the current root to path.
        /// </summary>
        private void UpdataDoc()
        {
            root.Save(path);
        }
        /// <summary>
        /// Replacing root detaches any elements fetched from the previous tree.
        /// </summary>
        private void GetData()
        {
            root = XElement.Load(path);
        }

        /// <summary>
        /// 递归遍历节点，查找匹配的元素
        /// </summary>
        public XElement SearchInNodes(XElement xmlNode, string findStr)
        {
            //如果没有子节点则直接返回
            if (!xmlNode.HasElements)
                return null;

            //先在当前节点的子节点中查找
            var text = from r in xmlNode.Elements("tr")
                       where r.Element("pare").Value == findStr
                       select r;

            XElement result;

            result = null;

            #region 有搜索内容后替换

            // Direct children are checked first. Deeper levels are searched, in document order,
            // only when none of them matches. For example, if no child matches but a grandchild
            // under the first child does, that grandchild is returned before the other children's
            // subtrees are visited. Every child tr must have a "pare" element.
            if (text.FirstOrDefault() != null)
            {
                result = text.FirstOrDefault();
                return result;
            }
            #endregion
            #region 没有搜索内容遍历
            else
            {
                foreach (var item in xmlNode.Elements("tr"))
                {
                    result = SearchInNodes(item, findStr);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            #endregion

            // Null here means no subtree held a match.
            return result;
        }

        #endregion
    }

}
