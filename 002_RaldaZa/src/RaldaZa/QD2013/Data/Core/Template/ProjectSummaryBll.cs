/*
 * Keeps a tree of item elements in an XML file and edits it in place: the constructor loads the
 * file into root, and each edit finds items through SearchInNodes, changes the in-memory tree and
 * writes it back to xmlPath. Items live under the first container element of the root, nested to
 * any depth. New IDs come from that container's order attribute, which acts as the next-ID counter
 * and is raised after each insert or import. Every insert and a successful Delete reload root from
 * disk after saving, so XElement references taken before such a call point into a discarded tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Template.Model;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Common.Class;

namespace RaldaZa.QD2013.Data.Core.Template
{
	public class ProjectSummaryBll
	{
		/// <summary>
		/// In-memory copy of the XML file; RefreshVar replaces it as a whole, so it is not a stable
		/// reference across calls.
		/// </summary>
		private XElement root;

		/// <summary>
		/// File that every save writes to and every reload reads from; set once by the constructor.
		/// </summary>
		private string xmlPath;

		public ProjectSummaryBll(string path)
		{
			xmlPath = path;
			root = XElementEx.Load(path);
		}

		/// <summary>
		/// 新建空白的节点
		/// </summary>
		/// <returns></returns>
		private XElement CreateXElement()
		{
			// Builds a detached item with all eight of these attributes present and empty. Update
			// writes through Attribute(fieldName).Value with no null check, so it can only change
			// attributes that exist, such as these.
			XElement xele = new XElement(KeyWords.NodeName1);
			xele.SetAttributeValue(KeyWords.NodeName1_Attr0, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr1, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr2, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr3, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr4, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr5, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr6, "");
			xele.SetAttributeValue(KeyWords.NodeName1_Attr7, "");
			return xele;
		}

		/// <summary>
		/// 是否有有效的数据可以读取
		/// </summary>
		/// <returns></returns>
		public bool IsValidate()
		{
			bool bret;
			// True as soon as the root has one container element, even when that container holds
			// no items.
			bret = root.Elements(KeyWords.NodeName)
				.Select(node => node)
				.FirstOrDefault() != null;
			return bret;
		}

		#region Update CRUD

		/// <summary>
		/// 在最尾部追加新的节点
		/// </summary>
		/// <returns></returns>
		public string Insert()
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// 最大的顺序
			var maxorder = elements.Select(p => Convert.ToInt32(p.Attribute(KeyWords.NodeName_AttrOrder).Value));

			// Only direct item children of the containers are considered, not nested ones. The new
			// item goes right after the last such child, or becomes the first child of the first
			// container when there is none.
			var lastParent = elements.Elements(KeyWords.NodeName1).LastOrDefault();

			// The new ID is the first container's order value, not a maximum over the items: with
			// order 5 the item gets ID 5 and the counter becomes 6.
			var newele = CreateXElement();
			// 设置新的Attribute
			newele.SetAttributeValue(KeyWords.NodeName_AttrID, maxorder.FirstOrDefault());

			if (lastParent == null)
			{
				elements.FirstOrDefault().Add(newele);
			}
			else
			{
				lastParent.AddAfterSelf(newele);
			}
			//更新排序
			elements.Select(p => p).FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder).Value = (maxorder.FirstOrDefault() + 1).ToString();
			// maxorder is a deferred query that rereads the attribute on each FirstOrDefault, so
			// both reads of the counter happen before the line above overwrites it; saving and
			// reloading then makes the file the source of truth.
			root.Save(xmlPath);

			RefreshVar();

			// After RefreshVar, newele belongs to the discarded tree, but its attribute still
			// holds the ID to return.
			return newele.Attribute(KeyWords.NodeName_AttrID).Value;
		}

		/// <summary>
		/// 在最尾部追加新的节点
		/// </summary>
		/// <returns></returns>
		public string Insert(Dictionary<string, string> columns)
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// 最大的顺序
			var maxorder = elements.Select(p => Convert.ToInt32(p.Attribute(KeyWords.NodeName_AttrOrder).Value));

			var lastParent = elements.Elements(KeyWords.NodeName1).LastOrDefault();

			var newele = CreateXElement();
			// 设置新的Attribute
			newele.SetAttributeValue(KeyWords.NodeName_AttrID, maxorder.FirstOrDefault());

			// Columns are applied after the ID, so a key naming the ID attribute replaces the
			// counter value, and that value is what gets returned; keys outside the fixed set add
			// new attributes.
			foreach (var item in columns)
			{
				newele.SetAttributeValue(item.Key, item.Value);
			}

			if (lastParent == null)
			{
				elements.FirstOrDefault().Add(newele);
			}
			else
			{
				lastParent.AddAfterSelf(newele);
			}
			//更新排序
			elements.FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder).Value = (Convert.ToInt32(maxorder.FirstOrDefault()) + 1).ToString();
			root.Save(xmlPath);

			RefreshVar();

			return newele.Attribute(KeyWords.NodeName_AttrID).Value;
		}

		/// <summary>
		/// 在指定节点之前插入新的节点
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string InsertAt(string id)
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// 最大的顺序
			var maxorder = elements.Select(p => Convert.ToInt32(p.Attribute(KeyWords.NodeName_AttrOrder).Value));

			// Searches only the first container, and the id must exist because parentele is used
			// without a check; the new item becomes a sibling at the found item's depth.
			var parentele = SearchInNodes(elements.FirstOrDefault(), id);
			// 新增项
			var newele = CreateXElement();
			// 设置新的Attribute
			newele.SetAttributeValue(KeyWords.NodeName_AttrID, maxorder.FirstOrDefault());
			// 把newele插在parentele的前面
			parentele.AddBeforeSelf(newele);
			//更新排序
			elements.Select(p => p).FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder).Value = (maxorder.FirstOrDefault() + 1).ToString();
			root.Save(xmlPath);

			RefreshVar();

			return newele.Attribute(KeyWords.NodeName_AttrID).Value;
		}

		/// <summary>
		/// 在指定节点之前插入新的节点
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string InsertAt(string id, Dictionary<string, string> columns)
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// 最大的顺序
			var maxorder = elements.Select(p => Convert.ToInt32(p.Attribute(KeyWords.NodeName_AttrOrder).Value));
			// Same lookup and ID scheme as InsertAt(string); the columns then override any of the
			// blank attributes before placement.
			var parentele = SearchInNodes(elements.FirstOrDefault(), id);
			// 新增项
			var newele = CreateXElement();
			// 设置新的Attribute
			newele.SetAttributeValue(KeyWords.NodeName_AttrID, maxorder.FirstOrDefault());

			foreach (var item in columns)
			{
				newele.SetAttributeValue(item.Key, item.Value);
			}

			// 把newele插在parentele的前面
			parentele.AddBeforeSelf(newele);
			//更新排序
			elements.Select(p => p).FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder).Value = (maxorder.FirstOrDefault() + 1).ToString();
			root.Save(xmlPath);

			RefreshVar();

			return newele.Attribute(KeyWords.NodeName_AttrID).Value;
		}

		/// <summary>
		/// 在指定节点后插入新的节点
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string InsertAfter(string id)
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// 最大的顺序
			var maxorder = elements.Select(p => Convert.ToInt32(p.Attribute(KeyWords.NodeName_AttrOrder).Value));

			// Works like InsertAt but places the item after the match, so it sits between the
			// match and its next sibling at the same depth.
			var parentele = SearchInNodes(elements.FirstOrDefault(), id);
			// 新增项
			var newele = CreateXElement();
			// 设置新的Attribute
			newele.SetAttributeValue(KeyWords.NodeName_AttrID, maxorder.FirstOrDefault());
			// 把newele插在parentele的后面
			parentele.AddAfterSelf(newele);
			//更新排序
			elements.FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder).Value = (maxorder.FirstOrDefault() + 1).ToString();
			root.Save(xmlPath);

			RefreshVar();

			return newele.Attribute(KeyWords.NodeName_AttrID).Value;
		}

		/// <summary>
		/// 在指定节点后插入新的节点
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string InsertAfter(string id, Dictionary<string, string> columns)
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// 最大的顺序
			var maxorder = elements.Select(p => Convert.ToInt32(p.Attribute(KeyWords.NodeName_AttrOrder).Value));
			var parentele = SearchInNodes(elements.FirstOrDefault(), id);
			// 新增项
			var newele = CreateXElement();
			// 设置新的Attribute
			newele.SetAttributeValue(KeyWords.NodeName_AttrID, maxorder.FirstOrDefault());

			foreach (var item in columns)
			{
				newele.SetAttributeValue(item.Key, item.Value);
			}
			// 把newele插在parentele的后面
			parentele.AddAfterSelf(newele);
			//更新排序
			elements.FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder).Value = (maxorder.FirstOrDefault() + 1).ToString();
			root.Save(xmlPath);

			RefreshVar();

			return newele.Attribute(KeyWords.NodeName_AttrID).Value;
		}

		/// <summary>
		/// 更新指定节点的指定字段
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="fieldValue"></param>
		/// <param name="id"></param>
		public void Update(string fieldName, string fieldValue, string id)
		{
			// Reloads first so the search runs on the file's current contents rather than on a
			// possibly stale tree.
			RefreshVar();
			var elements = root.Elements(KeyWords.NodeName).Select(p => p);

			// 要更新的节点
			XElement updateEle = SearchInNodes(elements.FirstOrDefault(), id);

			// An unknown id is ignored and nothing is saved.
			if (updateEle == null) { return; }
			// fieldName must name an attribute the item already has, as CreateXElement ensures for
			// its eight.
			updateEle.Attribute(fieldName).Value = fieldValue;

			// Saves without reloading, so root stays the tree that was just edited.
			RefreshRoot();
		}

		/// <summary>
		/// 复制节点，将源节点的属性复制到目标节点
		/// </summary>
		/// <param name="soureId">复制节点的唯一性校验码</param>
		/// <param name="id"></param>
		public XElement Copy(string soureId, string id)
		{
			// 根节点下的节点
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			// Both ids must resolve within the first container, and the source must carry all
			// seven copied attributes, since each is read without a null check.
			XElement soureEle = SearchInNodes(elements.FirstOrDefault(), soureId);
			XElement updateEle = SearchInNodes(elements.FirstOrDefault(), id);

			// The ID attribute is not copied, so the target keeps its own identity while taking
			// the source's data.
			updateEle.SetAttributeValue(KeyWords.NodeName_AttrDid, soureEle.Attribute(KeyWords.NodeName_AttrDid).Value);
			updateEle.SetAttributeValue(KeyWords.NodeName_AttrCode, soureEle.Attribute(KeyWords.NodeName_AttrCode).Value);
			updateEle.SetAttributeValue(KeyWords.NodeName_AttrPid, soureEle.Attribute(KeyWords.NodeName_AttrPid).Value);
			updateEle.SetAttributeValue(KeyWords.NodeName_AttrName, soureEle.Attribute(KeyWords.NodeName_AttrName).Value);
			updateEle.SetAttributeValue(KeyWords.NodeName_AttrType, soureEle.Attribute(KeyWords.NodeName_AttrType).Value);
			updateEle.SetAttributeValue(KeyWords.NodeName1_Attr6, soureEle.Attribute(KeyWords.NodeName1_Attr6).Value);
			updateEle.SetAttributeValue(KeyWords.NodeName_AttrUID, soureEle.Attribute(KeyWords.NodeName_AttrUID).Value);
			RefreshRoot();
			// The returned source element is unchanged, and no reload follows the save.
			return soureEle;
		}

		#endregion

		public void Delete(string id)
		{
			var elements = root.Elements(KeyWords.NodeName).Select(p => p);

			// Removing a match also removes every item nested inside it.
			XElement updateEle = SearchInNodes(elements.FirstOrDefault(), id.ToString());

			// An unknown id gives a null updateEle. The empty catch swallows the resulting
			// exception, so nothing is saved or reloaded and the call returns quietly.
			try
			{
				updateEle.Remove();
				root.Save(xmlPath);
				RefreshVar();
			}
			catch
			{

			}
		}

		#region 辅助方法

		/// <summary>
		/// Save only; root keeps its current object identity.
		/// </summary>
		private void RefreshRoot()
		{
			root.Save(xmlPath);
		}

		/// <summary>
		/// 更新root
		/// </summary>
		private void RefreshVar()
		{
			// Parses the file again into a new tree, so elements found earlier no longer belong to
			// root.
			root = XElementEx.Load(xmlPath);
		}

		/// <summary>
		/// 读取指定节点内容，反序列化后返回
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ProjectSummary GetNodesByNodeId(string id)
		{
			var elements = root.Elements(KeyWords.NodeName).Select(node => node);
			var tempEle = SearchInNodes(elements.FirstOrDefault(), id.ToString());

			// An unknown id yields null rather than an exception.
			if (tempEle == null)
			{
				return null;
			}
			// The element's XML text, including any nested items, is deserialized into
			// ProjectSummary.
			var pc = XmlSerialize.DeserializeXML<ProjectSummary>(tempEle.ToString());

			return pc;
		}

		/// <summary>
		/// 查找节点
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <param name="findStr">需要查找的节点ID</param>
		public XElement SearchInNodes(XElement xmlNode, string findStr)
		{
			// Searches depth-first. It first matches the direct item children of xmlNode on the ID
			// attribute as an exact string, so "05" does not match "5". Every such child must have
			// an ID attribute.
			var ele = xmlNode.Elements(KeyWords.NodeName1)
				.Where(p => p.Attribute(KeyWords.NodeName_AttrID).Value == findStr).FirstOrDefault();

			if (ele == null)
			{
				// 递归查找子节点
				if (xmlNode.HasElements)
				{
					// The hit check runs before each recursive call, so the loop stops after the
					// first subtree that yields a match. Example: container → A(ID 1) → B(ID 3);
					// searching "3" finds nothing among the container's children, then recurses
					// into A and returns B.
					XElement foundele = null;
					foreach (var em in xmlNode.Elements(KeyWords.NodeName1))
					{
						if (foundele != null)
						{
							break;
						}
						foundele = SearchInNodes(em, findStr);
					}
					ele = foundele;
				}
			}
			// Null when neither xmlNode's children nor any of their subtrees hold the id,
			// including when xmlNode has no children.
			return ele;
		}

		#endregion

		/// <summary>
		/// 导入模板
		/// </summary>
		/// <param name="path1"></param>
		public void ImportTemplate(string path1)
		{

			// IDs are numbered in import order from the container's current order counter (or
			// from 1 if the counter is lower or missing), and a skipped item does not use up a
			// number; the order counter ends one past the last ID given.
			Int32 i = 1;
			var tabs = root.Elements(KeyWords.NodeName).Select(p => p);
			XElement root2 = (XElement)XElementEx.Load(path1);
			// Requires at least one container in the root; the counter is read from the first one.
			var orderAttr = tabs.FirstOrDefault().Attribute(KeyWords.NodeName_AttrOrder);
			Int32 order;
			if (orderAttr != null && Int32.TryParse(orderAttr.Value, out order) && order > i)
			{
				i = order;
			}

			// Each template entry is read from child elements whose names match the target
			// attributes, except Did, which has its own element name.
			foreach (var item in root2.Elements(KeyWords.TemplateNodeName).Select(p => p))
			{
				XElement xEle = CreateXElement();

				// A missing child element becomes an empty attribute rather than an error.
				if (item.Element(KeyWords.NodeName_AttrCode) == null)
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrCode, "");
				}
				else
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrCode, item.Element(KeyWords.NodeName_AttrCode).Value);
				}

				// Did is the one required field. Entries without it are dropped, even though the
				// code has already been copied into xEle.
				if (item.Element(KeyWords.TemplateNodeName_Did) == null)
				{
					continue;
				}
				xEle.SetAttributeValue(KeyWords.NodeName_AttrDid, item.Element(KeyWords.TemplateNodeName_Did).Value);

				if (item.Element(KeyWords.NodeName_AttrName) == null)
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrName, "");
				}
				else
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrName, item.Element(KeyWords.NodeName_AttrName).Value);
				}
				xEle.SetAttributeValue(KeyWords.NodeName_AttrID, i);

				if (item.Element(KeyWords.NodeName_AttrPid) == null)
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrPid, "");
				}
				else
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrPid, item.Element(KeyWords.NodeName_AttrPid).Value);
				}

				if (item.Element(KeyWords.NodeName_AttrType) == null)
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrType, "");
				}
				else
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrType, item.Element(KeyWords.NodeName_AttrType).Value);
				}

				if (item.Element(KeyWords.NodeName1_Attr6) == null)
				{
					xEle.SetAttributeValue(KeyWords.NodeName1_Attr6, "");
				}
				else
				{
					xEle.SetAttributeValue(KeyWords.NodeName1_Attr6, item.Element(KeyWords.NodeName1_Attr6).Value);
				}

				if (item.Element(KeyWords.NodeName_AttrUID) == null)
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrUID, "");
				}
				else
				{
					xEle.SetAttributeValue(KeyWords.NodeName_AttrUID, item.Element(KeyWords.NodeName_AttrUID).Value);
				}


				// Imported items are appended flat to the first container. Pid is only stored as
				// an attribute, and no nesting is built from it.
				tabs.FirstOrDefault().Add(xEle);
				i += 1;
			}
			//更新排序
			tabs.FirstOrDefault().SetAttributeValue(KeyWords.NodeName_AttrOrder, i);
			// Saves without reloading root, so references into the current tree stay valid.
			root.Save(xmlPath);
		}
	}
}
