/*
 * Holds the property-editor settings as two name-keyed lookups: select lists, whose node trees are
 * returned by GetNodes, and editor entries returned by GetEditorCfgItem. Both dictionaries start
 * empty and are filled by the helper's Load. Both getters answer with null instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDCommon
{
    public class GcPropEditorConfig
    {
        #region 构造函数
        public GcPropEditorConfig()
        {
            // Keys ignore case, so "Color" and "COLOR" find the same entry; the loader relies on
            // this when it skips duplicates.
            selectItems = new Dictionary<string, SelectItem>(StringComparer.OrdinalIgnoreCase);
            itemDict = new Dictionary<string, EditorCfgItem>(StringComparer.OrdinalIgnoreCase);
        }
        #endregion

        #region 属性及变量
        internal Dictionary<string, SelectItem> selectItems;

        internal Dictionary<string, EditorCfgItem> itemDict;
        #endregion
        #region GetEditorCfgItem 根据编辑器类型名称获取配置内容
        /// <summary>
        /// 根据编辑器类型名称获取配置内容
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public EditorCfgItem GetEditorCfgItem(string key)
        {
            // An empty or null key returns null before the lookup, because TryGetValue would throw
            // on a null key.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            EditorCfgItem item;
            if (itemDict != null && itemDict.TryGetValue(key, out item))
            {
                return item;
            }
            // A key with no entry also yields null, so callers cannot tell a missing entry from an
            // empty key.
            return null;
        }
        #endregion
        #region GetNodes 根据key值返回选择节点
        /// <summary>
        /// 根据key值返回选择节点
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public IEnumerable<NodeItem> GetNodes(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            if (selectItems == null)
            {
                return null;
            }
            SelectItem item;
            if (selectItems.TryGetValue(key, out item))
            {
                // Returns the stored Nodes collection itself, which includes any nested child
                // nodes built during loading.
                return item.Nodes;
            }
            return null;
        }
        #endregion

    }
}
