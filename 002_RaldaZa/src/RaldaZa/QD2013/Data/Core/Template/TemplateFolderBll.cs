/*
 * Keeps a tree of Folder elements in an XML file, where the first top-level Folder holds a
 * ListProNum counter that numbers new folders through their Rank attribute. Insert and InsertAt
 * take the next number, place a blank folder in the tree, bump the counter, save and reload.
 * Update, Copy and Delete locate folders by Rank with the recursive SearchInNodes and write the
 * whole document back to the same path after each change.
 */
using RaldaZa.QD2013.Data.Common;
using System;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 模板文件夹业务逻辑类
    /// </summary>
    public class TemplateFolderBll
    {
        /// <summary>
        /// Root element of the loaded file; Reload replaces it, so elements fetched before a reload
        /// are no longer part of it.
        /// </summary>
        private XElement _xml;
        /// <summary>
        /// File path used both for loading and for every save.
        /// </summary>
        private string _path;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="path">文件路径</param>
        public TemplateFolderBll(string path)
        {
            _path = path;
            _xml = XElementEx.Load(path);
        }
        /// <summary>
        /// 创建模板文件夹节点
        /// </summary>
        /// <returns></returns>
        private XElement CreateXml()
        {
            // Rank and Name start empty and are filled by the callers; IsExpanded starts false and
            // Type starts 0.
            var r = new XElement(XName.Get("Folder"));
            r.SetAttributeValue(XName.Get("Rank"), "");
            r.SetAttributeValue(XName.Get("Name"), "");
            r.SetAttributeValue(XName.Get("ParentID"), "");
            r.SetAttributeValue(XName.Get("IsExpanded"), false);
            r.SetAttributeValue(XName.Get("Type"), 0);
            return r;
        }

        /// <summary>
        /// 插入模板文件夹
        /// </summary>
        /// <param name="name">文件夹名</param>
        /// <returns>新生成文件夹编号</returns>
        public string Insert(string name)
        {
            var nFolder = CreateXml();
            var ranks = _xml.Elements(XName.Get("Folder")).Select(ele => ele);
            // Lazy query, read once before and once after the insert; ListProNum is unchanged
            // between those reads, so both give the same number.
            var rRanks = ranks.Select(ele => Convert.ToInt32(ele.Attribute(XName.Get("ListProNum")).Value));
            var childs = ranks.Elements(XName.Get("Folder")).Select(ele => ele);
            // The new folder's Rank is the current counter value, for example ListProNum "5" gives
            // Rank 5.
            nFolder.SetAttributeValue(XName.Get("Rank"), rRanks.FirstOrDefault());
            nFolder.SetAttributeValue(XName.Get("Name"), name);
            // Gathers the Folder children of every top-level folder into one sequence; the new
            // folder goes after the last of them, or into the first top-level folder if there are
            // none.
            if (childs.LastOrDefault() == null)
            {//如果没有可插入的节点则插入根节点下,否则插入最后一个节点的后面
                ranks.FirstOrDefault().Add(nFolder);
            }
            else if (childs.LastOrDefault() != null)
            {
                childs.LastOrDefault().AddAfterSelf(nFolder);
            }
            // Moves the counter on so the next folder gets a new Rank, for example "5" becomes
            // "6".
            ranks.FirstOrDefault().Attribute(XName.Get("ListProNum")).Value = (rRanks.FirstOrDefault() + 1).ToString();
            _xml.Save(_path);
            Reload();
            // The returned Rank is read from the detached new element, which keeps its value after
            // the reload.
            return nFolder.Attribute(XName.Get("Rank")).Value;
        }

        /// <summary>
        /// 插入指定模板文件夹
        /// </summary>
        /// <param name="id">指定文件夹编号,新文件夹插入其前</param>
        /// <returns>新模板文件夹编号</returns>
        public string InsertAt(string id)
        {
            var ranks = _xml.Elements(XName.Get("Folder")).Select(ele => ele);
            var rRanks = ranks.Select(ele => Convert.ToInt32(ele.Attribute(XName.Get("ListProNum")).Value));

            // The element found by Rank is the sibling the new folder is placed in front of; the
            // new folder keeps an empty Name.
            var parent = SearchInNodes(ranks.FirstOrDefault(), id);
            var node = CreateXml();
            node.SetAttributeValue(XName.Get("Rank"), rRanks.FirstOrDefault());
            parent.AddBeforeSelf(node);

            ranks.FirstOrDefault().Attribute(XName.Get("ListProNum")).Value = (rRanks.FirstOrDefault() + 1).ToString();

            _xml.Save(_path);
            Reload();

            return node.Attribute(XName.Get("Rank")).Value;
        }

        /// <summary>
        /// 修改模板文件夹属性
        /// </summary>
        /// <param name="fieldName">属性名称</param>
        /// <param name="fieldValue">属性值</param>
        /// <param name="id">模板文件夹编号</param>
        public void Update(string fieldName, string fieldValue, string id)
        {
            // Reads the file again first, so edits saved by other calls are seen before this
            // change.
            _xml = XElementEx.Load(_path);
            var ranks = _xml.Elements(XName.Get("Folder")).Select(ele => ele);
            var node = SearchInNodes(ranks.FirstOrDefault(), id);

            if (node != null)
            {
                // The attribute named by fieldName is overwritten, and the file is saved, only
                // when a folder with that Rank exists.
                node.Attribute(XName.Get(fieldName)).Value = fieldValue;
                _xml.Save(_path);
            }
        }

        /// <summary>
        /// 同级粘贴复制
        /// </summary>
        /// <param name="soureId">参考编号</param>
        /// <param name="id">目标文件夹编号</param>
        /// <returns>参考文件夹节点</returns>
        public XElement Copy(string soureId, string id)
        {
            var ranks = _xml.Elements(XName.Get("Folder")).Select(ele => ele);
            var node = SearchInNodes(ranks.FirstOrDefault(), soureId);


            var sNode = SearchInNodes(ranks.FirstOrDefault(), id);
            // Only Name, ParentID and Type are copied; the target keeps its own Rank and
            // IsExpanded, and the tree is not reloaded.
            sNode.SetAttributeValue(XName.Get("Name"), node.Attribute(XName.Get("Name")).Value);
            sNode.SetAttributeValue(XName.Get("ParentID"), node.Attribute(XName.Get("ParentID")).Value);
            sNode.SetAttributeValue(XName.Get("Type"), node.Attribute(XName.Get("Type")).Value);

            _xml.Save(_path);

            return node;
        }

        /// <summary>
        /// 根据编号删除模板文件夹
        /// </summary>
        /// <param name="id">模板文件夹编号</param>
        public void Delete(string id)
        {
            var ranks = _xml.Elements(XName.Get("Folder")).Select(ele => ele);
            var node = SearchInNodes(ranks.FirstOrDefault(), id.ToString());
            // Any exception from removing, saving or reloading is caught and ignored; when no
            // folder has this Rank, nothing is saved.
            try
            {
                node.Remove();
                _xml.Save(_path);
                Reload();
            }
            catch { }

        }
        private void SaveXml()
        {
            _xml.Save(_path);
        }
        /// <summary>
        /// Makes later queries work on the state just written to disk.
        /// </summary>
        private void Reload()
        {
            _xml = XElementEx.Load(_path);
        }

        /// <summary>
        /// 递归遍历，查询出指定编号的模板文件夹
        /// </summary>
        /// <param name="xmlNode">起始节点</param>
        /// <param name="findStr">模板编号</param>
        /// <returns>模板文件夹节点</returns>
        public XElement SearchInNodes(XElement xmlNode, string findStr)
        {
            XElement Node = null;
            // Only the direct Folder children are compared, never xmlNode itself, and each of them
            // must carry a Rank attribute.
            var foundNodes = from el in xmlNode.Elements(XName.Get("Folder"))
                             where el.Attribute(XName.Get("Rank")).Value == findStr
                             select el;
            if (foundNodes.FirstOrDefault() != null)
            {
                Node = foundNodes.FirstOrDefault();
            }
            else if (xmlNode.HasElements)
            {
                // Depth-first: each child subtree is searched in order and the loop stops at the
                // first match; the result is null if nothing matches.
                foreach (var child in xmlNode.Elements(XName.Get("Folder")))
                {
                    if (Node != null)
                    {
                        break;
                    }
                    Node = SearchInNodes(child, findStr);
                }
            }
            return Node;
        }
    }
}
