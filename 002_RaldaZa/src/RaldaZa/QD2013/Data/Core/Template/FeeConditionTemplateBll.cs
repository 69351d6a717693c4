/*
 * Edits a fee condition template held as an XML tree read from a file path, writing the whole tree
 * back to that same path after each change. The first Condition child of the root serves as an Id
 * counter: each insert gives the new FeeCondtion element that Condition's current Id and then
 * raises the counter by one. SearchInNodes finds elements by Id, starting at the first Condition
 * and descending through nested FeeCondtion elements, and the lookup, positional insert, update,
 * copy and delete methods all use it. The insert methods and Delete save and then reload, while
 * Update reloads before editing, so the in-memory root is expected to match the file between
 * calls. IsValidate reports whether a Condition element exists, which the other methods rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Template.Model;

namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 费用Condition业务层
    /// </summary>
    public class FeeConditionTemplateBll
    {
        /// <summary>
        /// Current in-memory tree that every public method reads or edits; ReloadXml swaps in a
        /// fresh copy, so elements taken from it before a reload no longer reach the file.
        /// </summary>
        XElement root;
        /// <summary>
        /// File the tree is read from and written back to after each change.
        /// </summary>
        string path;

        /// <summary>
        /// 初始化FeeCondtionTemplateBLL
        /// </summary>
        /// <param name="path"></param>
        public FeeConditionTemplateBll(string path)
        {
            // Kept because every later save and reload uses this same path.
            this.path = path;

            //加载该路径的文件
            root = XElementEx.Load(path);
        }

        /// <summary>
        /// 创建费用条件模板节点
        /// </summary>
        /// <returns></returns>
        XElement CreateXElement()
        {
            // The element name must stay identical to the "FeeCondtion" name the queries and
            // SearchInNodes match on, or new elements would not be found. Each attribute starts as
            // an empty string so later reads of .Value on Id, DispIndex or the Var and Sel
            // attributes find them present.
            XElement element = new XElement("FeeCondtion");
            element.SetAttributeValue("Id", "");
            element.SetAttributeValue("VarType", "");
            element.SetAttributeValue("VarText", "");
            element.SetAttributeValue("VarValueType", "");
            element.SetAttributeValue("VarValue", "");
            element.SetAttributeValue("VarUnit", "");
            element.SetAttributeValue("SelType", "");
            element.SetAttributeValue("SelValueType", "");
            element.SetAttributeValue("SelValue", "");
            element.SetAttributeValue("DispIndex", "");
            return element;
        }

        /// <summary>
        /// 判断是否是得到有效的Xml文档
        /// </summary>
        /// <returns></returns>
        public bool IsValidate()
        {
            bool thbool = false;

            // True when the root has at least one Condition child; the insert, search and update
            // methods use the first Condition and fail without one.
            if (root.Elements("Condition").Select(ele => ele).FirstOrDefault() != null)
            {
                thbool = true;
            }

            return thbool;
        }

        /// <summary>
        /// 插入费用条件模板节点
        /// </summary>
        public String Insert()
        {
            XElement root = this.root;

            // Deferred query, evaluated again on each FirstOrDefault or LastOrDefault, so later
            // reads see the tree as it is by then.
            var conditionElements = from e in root.Elements("Condition") select e;

            //返回所有Condition的id属性值。
            var idList = from e in conditionElements select Convert.ToInt32(e.Attribute("Id").Value);

            //Condition下的所有费用条件节点
            var feeConditionElements = from e in conditionElements.Elements("FeeCondtion") select e;

            XElement element = CreateXElement();

            // The first Condition's Id is the next free fee condition Id: with Id="5" the new
            // element gets "5" and the counter is then raised to "6". Every Condition Id must
            // parse as an integer or Convert.ToInt32 throws.
            element.SetAttributeValue("Id", idList.FirstOrDefault());

            element.SetAttributeValue("DispIndex", "");

            // The new element goes after the last FeeCondtion found under any Condition, in
            // document order; only when none exists is it appended inside the first Condition.
            if (feeConditionElements.LastOrDefault() != null)
            {
                feeConditionElements.LastOrDefault().AddAfterSelf(element);
            }
            else
            {

                conditionElements.FirstOrDefault().Add(element);

            }

            var varlist = from e in conditionElements select e;

            // idList is evaluated again here and still yields the value just given to the new
            // element, so the counter becomes that value plus one.
            varlist.FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            root.Save(this.path);

            // Reloading after saving keeps root in step with the file; the returned Id is read
            // from the element created above, which is no longer part of root.
            ReloadXml();

            return element.Attribute("Id").Value;
        }

        /// <summary>
        /// 插入费用条件模板节点
        /// </summary>
        public String Insert(Dictionary<String, String> columns)
        {
            XElement root = this.root;

            var conditionElements = from e in root.Elements("Condition") select e;

            //返回所有Condition的id属性值。
            var idList = from e in conditionElements select Convert.ToInt32(e.Attribute("Id").Value);

            //Condition下的所有费用条件节点
            var feeConditionElements = from e in conditionElements.Elements("FeeCondtion") select e;

            XElement element = CreateXElement();

            element.SetAttributeValue("Id", idList.FirstOrDefault());

            element.SetAttributeValue("DispIndex", "");

            // Columns are applied after the defaults, so a key such as Id or DispIndex overrides
            // them, and a null value removes that attribute, as SetAttributeValue does.
            foreach (KeyValuePair<String, String> column in columns)
            {
                element.SetAttributeValue(column.Key, column.Value);
            }

            if (feeConditionElements.LastOrDefault() != null)
            {
                feeConditionElements.LastOrDefault().AddAfterSelf(element);
            }
            else
            {

                conditionElements.FirstOrDefault().Add(element);

            }

            var varlist = from e in conditionElements select e;

            varlist.FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            root.Save(this.path);

            ReloadXml();


            return element.Attribute("Id").Value;
        }

        /// <summary>
        /// 插入费用条件模板节点
        /// </summary>
        /// <param name="id">要插入节点的ID，该节点将插入到其前</param>
        public String InsertAt(String id)
        {
            XElement root = this.root;

            var conditionElements = from e in root.Elements("Condition") select e;

            // Only the first Condition is searched; if no FeeCondtion has this Id, element is null
            // and the read of its DispIndex throws.
            XElement element = SearchInNodes(conditionElements.FirstOrDefault(), id);

            //返回所有Condition的id属性值。
            var idList = from e in conditionElements select Convert.ToInt32(e.Attribute("Id").Value);

            XElement condition = CreateXElement();
            condition.SetAttributeValue("Id", idList.FirstOrDefault());
            // The new element takes the target's DispIndex, so both share one display index; no
            // other DispIndex is renumbered.
            condition.SetAttributeValue("DispIndex", element.Attribute("DispIndex").Value);
            // Inserted as a sibling directly before the target, under the same parent.
            element.AddBeforeSelf(condition);

            var varlist = from e in conditionElements select e;

            varlist.FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            root.Save(this.path);
            ReloadXml();

            return condition.Attribute("Id").Value;
        }

        /// <summary>
        /// 插入费用条件模板节点
        /// </summary>
        /// <param name="id">要插入节点的ID，该节点将插入到其前</param>
        public String InsertAt(String id, Dictionary<String, String> columns)
        {
            XElement root = this.root;

            var conditionElements = from e in root.Elements("Condition") select e;

            XElement element = SearchInNodes(conditionElements.FirstOrDefault(), id);

            //返回所有Condition的id属性值。
            var idList = from e in conditionElements select Convert.ToInt32(e.Attribute("Id").Value);

            XElement condition = CreateXElement();
            condition.SetAttributeValue("Id", idList.FirstOrDefault());
            condition.SetAttributeValue("DispIndex", element.Attribute("DispIndex").Value);

            // Set after the copied DispIndex, so a DispIndex column replaces it.
            foreach (KeyValuePair<String, String> column in columns)
            {
                condition.SetAttributeValue(column.Key, column.Value);
            }

            element.AddBeforeSelf(condition);

            var varlist = from e in conditionElements select e;

            varlist.FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            root.Save(this.path);

            ReloadXml();

            return condition.Attribute("Id").Value;
        }

        /// <summary>
        /// 插入到指定节点之后
        /// </summary>
        /// <param name="id"></param>
        public String InsertAfter(String id)
        {
            XElement root = this.root;

            var conditionElements = from e in root.Elements("Condition") select e;

            XElement element = SearchInNodes(conditionElements.FirstOrDefault(), id);

            //返回所有Condition的id属性值。
            var idList = from e in conditionElements select Convert.ToInt32(e.Attribute("Id").Value);

            XElement condition = CreateXElement();
            condition.SetAttributeValue("Id", idList.FirstOrDefault());
            condition.SetAttributeValue("DispIndex", element.Attribute("DispIndex").Value);
            // Same steps as InsertAt, except the new element follows the target.
            element.AddAfterSelf(condition);

            var varlist = from e in conditionElements select e;

            varlist.FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            root.Save(this.path);

            ReloadXml();

            return condition.Attribute("Id").Value;
        }

        /// <summary>
        /// 插入到指定节点之后
        /// </summary>
        /// <param name="id"></param>
        public String InsertAfter(String id, Dictionary<String, String> columns)
        {
            XElement root = this.root;

            var conditionElements = from e in root.Elements("Condition") select e;

            XElement element = SearchInNodes(conditionElements.FirstOrDefault(), id);

            //返回所有Condition的id属性值。
            var idList = from e in conditionElements select Convert.ToInt32(e.Attribute("Id").Value);

            XElement condition = CreateXElement();
            condition.SetAttributeValue("Id", idList.FirstOrDefault());
            condition.SetAttributeValue("DispIndex", element.Attribute("DispIndex").Value);

            foreach (KeyValuePair<String, String> column in columns)
            {
                condition.SetAttributeValue(column.Key, column.Value);
            }

            element.AddAfterSelf(condition);

            var varlist = from e in conditionElements select e;

            varlist.FirstOrDefault().Attribute("Id").Value = (idList.FirstOrDefault() + 1).ToString();

            root.Save(this.path);

            ReloadXml();

            return condition.Attribute("Id").Value;
        }

        /// <summary>
        /// 根据Id获取一个费用条件模板
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FeeConditionTemplate GetNodesByNodeId(string id)
        {
            // Lookups start at the first Condition only.
            XElement rootQuery = (from e in root.Elements("Condition") select e).FirstOrDefault();

            var element = SearchInNodes(rootQuery, id);

            // An unknown Id yields null rather than an exception; a match is handed to
            // XmlSerialize as its XML text.
            if (element == null)
                return null;
            else
                return XmlSerialize.DeserializeXML<FeeConditionTemplate>(element.ToString());
        }

        /// <summary>
        /// 在所有节点中查找节点
        /// </summary>
        /// <param name="findStr"></param>
        /// <returns></returns>
        public XElement SearchInNodes(XElement xmlNode, string findStr)
        {
            // Id is compared as an exact string, so "05" does not match "5"; every FeeCondtion
            // child must carry an Id attribute or the Value read throws.
            var innerElements = from ele in xmlNode.Elements("FeeCondtion") where ele.Attribute("Id").Value == findStr select ele;

            if (innerElements.FirstOrDefault() != null)
            {
                return innerElements.FirstOrDefault();
            }

            XElement element = null;

            // If no direct child matches, the search goes depth-first into each FeeCondtion child
            // and returns the first match found, or null; elements with other names are never
            // descended into.
            if (xmlNode.HasElements)
            {
                foreach (XElement innerNode in xmlNode.Elements("FeeCondtion"))
                {
                    element = SearchInNodes(innerNode, findStr);

                    if (element != null)
                        break;
                }
            }

            return element;
        }

        /// <summary>
        /// 修改节点
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="id"></param>
        public void Update(string fieldName, string fieldValue, string id)
        {
            // Reloading first makes the edit apply to the file's current contents and drops any
            // unsaved in-memory change.
            root = XElementEx.Load(path);

            XElement rootQuery = (from e in root.Elements("Condition") select e).FirstOrDefault();

            var element = SearchInNodes(rootQuery, id);

            if (element != null)
            {
                // fieldName must name an existing attribute; Attribute returns null for a missing
                // one and this assignment then throws, unlike SetAttributeValue. An unknown id
                // leaves the file untouched.
                element.Attribute(fieldName).Value = fieldValue;

                root.Save(path);
            }
        }

        /// <summary>
        /// 将源节点的属性值复制给目标节点，并返回源节点
        /// </summary>
        /// <param name="soureId"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public XElement Copy(string soureId, string id)
        {
            var costsourceElements = from e in root.Elements("Condition") select e;

            var rootSource = SearchInNodes(costsourceElements.FirstOrDefault(), soureId);

            var copyRoot = costsourceElements.FirstOrDefault();

            // Both source and target must exist under the first Condition, and the source must
            // have all eight attributes read below.
            XElement xe = SearchInNodes(copyRoot, id);

            // Only the Var and Sel attributes are copied; the target's Id and DispIndex stay as
            // they were.
            xe.SetAttributeValue("VarType", rootSource.Attribute("VarType").Value);
            xe.SetAttributeValue("VarText", rootSource.Attribute("VarText").Value);
            xe.SetAttributeValue("VarValueType", rootSource.Attribute("VarValueType").Value);
            xe.SetAttributeValue("VarValue", rootSource.Attribute("VarValue").Value);
            xe.SetAttributeValue("VarUnit", rootSource.Attribute("VarUnit").Value);
            xe.SetAttributeValue("SelType", rootSource.Attribute("SelType").Value);
            xe.SetAttributeValue("SelValueType", rootSource.Attribute("SelValueType").Value);
            xe.SetAttributeValue("SelValue", rootSource.Attribute("SelValue").Value);

            // Saved without a reload, so the returned source element is still part of root.
            root.Save(this.path);

            return rootSource;
        }

        /// <summary>
        /// 根据Id删除一个节点
        /// </summary>
        /// <param name="id"></param>
        public void Delete(string id)
        {
            XElement rootQuery = (from e in root.Elements("Condition") select e).FirstOrDefault();

            var element = SearchInNodes(rootQuery, id.ToString());

            // Any failure inside is caught and ignored, including an unknown id whose null element
            // cannot be removed, which leaves the file unchanged. Removing an element also removes
            // any FeeCondtion nested in it.
            try
            {
                element.Remove();
                root.Save(path);
                ReloadXml();
            }
            catch { }
        }

        /// <summary>
        /// 保存xml
        /// </summary>
        void SaveXml()
        {
            // Writes root as it is, without reloading.
            root.Save(path);
        }

        /// <summary>
        /// 重新加载xml
        /// </summary>
        void ReloadXml()
        {
            // Replaces root with a fresh tree from path; callers holding elements from the old
            // tree must search again.
            root = XElementEx.Load(path);
        }
    }
}
