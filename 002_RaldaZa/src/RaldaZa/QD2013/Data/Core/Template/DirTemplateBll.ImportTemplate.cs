/*
 * Edits the template XML held in root by moving a static table one position down, deleting it, or
 * importing another template file as new staBook entries under the first staNode. Each edit
 * changes the in-memory tree and then writes it to path. During import, one id counter numbers the
 * new elements, including nested ones, and its final value is stored as staNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using RaldaZa.QD2013.Helper;

namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 分部模板业务逻辑
    /// </summary>
    public partial class DirTemplateBll
    {
        #region 转移静态表

        /// <summary>
        /// 下移选中的表
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="id"></param>
        public void DownSelectTable(string nodeId, string id)
        {
            #region 源静态表
            XElement XmlStaNode = root.Elements("staNode").Select(p => p).FirstOrDefault();
            IEnumerable<XElement> sourceStaTable = SearchInNodes(XmlStaNode, nodeId).Elements("staTable").Select(p => p);
            // The table is looked up by id, starting from the first staTable of the matched node;
            // a null result leaves the document untouched.
            XElement sourSta = SearchInSelectNodes(sourceStaTable.FirstOrDefault(), id);
            #endregion
            XNode nextSta = sourSta != null ? sourSta.NextNode : null;

            if (sourSta != null)
            {
                // The last table has no next sibling, so nothing changes and nothing is saved.
                if (nextSta != null)
                {
                    // Because sourSta still has a parent, LINQ to XML inserts a copy after the
                    // next sibling, and removing the original completes the move: with A selected,
                    // A,B,C becomes B,A,C.
                    nextSta.AddAfterSelf(sourSta);
                    sourSta.Remove();
                    root.Save(path);
                    RefreshTemplate();
                }
            }

        }

        /// <summary>
        /// 删除选中的表
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="id"></param>
        public void DeleteSelectTable(string nodeId, string id)
        {
            #region 源静态表
            XElement XmlStaNode = root.Elements("staNode").Select(p => p).FirstOrDefault();
            XElement staNode = SearchInNodes(XmlStaNode, nodeId);
            IEnumerable<XElement> sourceStaTable = staNode.Elements("staTable").Select(p => p);
            XElement sourSta = SearchInSelectNodes(sourceStaTable.FirstOrDefault(), id);
            #endregion
            if (staNode != null && sourSta != null)
            {
                sourSta.Remove();
                root.Save(path);
                RefreshTemplate();
            }
        }

        #endregion

        #region 数据体

        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="path1"></param>
        public void ImportTemplate(string path1)
        {
            // guess numbers each imported staBook and, through ImportChildElement, each nested
            // child, so ids stay unique across the whole import.
            int guess = 1;
            XElement target = XElement.Load(path1);

            IEnumerable<XElement> sourceStaNode = root.Elements("staNode").Select(p => p);
            foreach (XElement target_sta in target.Elements("childTemplate").Select(p => p))
            {
                XElement source_sta = NewElement(guess, "staBook");
                // Attribute returns null when missing, so every copied attribute must exist on the
                // source childTemplate or .Value throws.
                source_sta.SetAttributeValue("sheet", target_sta.Attribute("sheet").Value);
                source_sta.SetAttributeValue("col", target_sta.Attribute("col").Value);
                source_sta.SetAttributeValue("row", target_sta.Attribute("row").Value);
                source_sta.SetAttributeValue("style", target_sta.Attribute("style").Value);
                source_sta.SetAttributeValue("merge", target_sta.Attribute("merge").Value);
                source_sta.SetAttributeValue("len", target_sta.Attribute("len").Value);
                source_sta.SetAttributeValue("selector", target_sta.Attribute("selector").Value);
                source_sta.SetAttributeValue("decimals", target_sta.Attribute("decimals").Value);
                // Imported books are always marked undivided and editable, whatever the source
                // held.
                source_sta.SetAttributeValue("isDivide", "0");
                source_sta.SetAttributeValue("isEditable", "1");
                guess++;
                sourceStaNode.FirstOrDefault().Add(source_sta);

                IEnumerable<XElement> source_sta_shapes = source_sta.Elements("shapes").Select(p => p);

                #region 处理文字

                int contentId = 1;
                foreach (XElement target_sta_content in target_sta.Elements("contents").Elements("content").Select(p => p))
                {
                    XElement source_sta_content = NewContentElement(contentId);
                    source_sta_content.SetAttributeValue("sheet", target_sta_content.Attribute("sheet").Value);
                    source_sta_content.SetAttributeValue("col", target_sta_content.Attribute("col").Value);
                    source_sta_content.SetAttributeValue("pos", target_sta_content.Attribute("pos").Value);
                    // The RtfText value is stored as PlainText without conversion.
                    source_sta_content.SetAttributeValue("PlainText", target_sta_content.Attribute("RtfText").Value);
                    source_sta_content.SetAttributeValue("selector", "");
                    contentId++;

                    // Contents go into the first shapes child of the new book, which must exist
                    // for this call to succeed.
                    source_sta_shapes.FirstOrDefault().Add(source_sta_content);
                }
                // contentId ends one past the last id used: three contents get ids 1, 2 and 3, so
                // staNum becomes 4.
                source_sta_shapes.FirstOrDefault().SetAttributeValue("staNum", contentId);

                #endregion

                foreach (XElement target_child in target_sta.Elements("table").Elements("childTemplate").Select(p => p))
                {
                    // guess is passed by ref so numbering continues after the ids the nested
                    // children take.
                    ImportChildElement(source_sta, target_child, ref guess);
                }
            }
            // As with contents, staNum records the next free id after all books and nested
            // children.
            sourceStaNode.FirstOrDefault().SetAttributeValue("staNum", guess);

            // The merged tree is written to path, not path1, so the imported file is left
            // unchanged.
            root.Save(path);
        }

        #endregion
    }
}
