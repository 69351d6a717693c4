/*
 * Defines settings objects for single-line edit controls and for tree-shaped selection choices,
 * and a loader for key/value pattern rules. GljBhConfig reads each child of an XML element into an
 * item whose Key is a regular expression. GetMatched tries the items in load order and returns the
 * Value of the first item whose pattern matches the given text. Load fills the three Qt properties
 * only after all items are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.DataAccess;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 预览窗体设置单行编辑控件
    /// </summary>
    [Serializable]
    public class EditorCfgItem
    {
        /// <summary>
        /// 编辑控件名称，用于自定义单行编辑控件，通过 BaseBzbUI：：POSTCUSTOMEDITORHANDLE 传递， 0对应 邻近定额库10对应数值
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 显示标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 文本型，下拉菜单型，日期型,见QDCommon.EditItemType 枚举
        /// </summary>
        public string EditType { get; set; }

        /// <summary>
        /// 字典列表，格式为 0联材料化1后台批次化 的形式。 用于给文本型配置转码用
        /// </summary>
        public string List { get; set; }
        /// <summary>
        /// 编辑控件默认数据
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 编辑控件代表的字典，用于进行字典细化 与 字典列表 互斥
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string Hint { get; set; }
        /// <summary>
        /// 过滤表达式 用于过滤下拉列表 如 TypeCode = '0' 典型配合 code 使用,控制显示范围
        /// </summary>
        public string Filter { get; set; }
        /// <summary>
        /// 表达式 联动显示隐藏表达式 
        /// （1）<>1 | =1 | ==1 默认显示隐藏条件是基础库是大众定额库
        /// </summary>
        public string Exp { get; set; }
        /// <summary>
        /// 备用字段
        /// </summary>
        public string Bz { get; set; }

    }

    /// <summary>
    /// 清单细化选择项
    /// </summary>
    [Serializable]
    public class SelectItem
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Set only in the constructor, so it is never null; each NodeItem carries its own child
        /// list, so choices can nest to any depth.
        /// </summary>
        public List<NodeItem> Nodes { get; private set; }

        public SelectItem()
        {
            Nodes = new List<NodeItem>();
        }
    }
    /// <summary>
    /// 细化选择项
    /// </summary>
    [Serializable]
    public class NodeItem
    {
        public string Caption { get; set; }
        public string Code { get; set; }
        public List<NodeItem> Nodes { get; private set; }

        public NodeItem()
        {
            Nodes = new List<NodeItem>();
        }
    }

    public class GljBhConfig: XmlConfigHelper<GljBhItem>
    {
        public string QtRgBh { get; set; }
        public string QtClBh { get; set; }
        public string QtJxBh { get; set; }

        public GljBhConfig(string path) : base(path)
        {
            // Items must exist before Load runs, because Load(XElement) appends to it rather than
            // creating it.
            Items = new List<GljBhItem>();
            Load(path);
        }

        /// <summary>
        /// Carries the looked-up key so that bbm can be passed to FirstOrDefault as the match
        /// predicate.
        /// </summary>
        private sealed class my
        {
            public string key;
            internal bool bbm(GljBhItem p)
            {
                return p.IsMatched(key);
            }
        }

        public string GetMatched(string key)
        {
            my my = new my();
            my.key = key;
			// A null or empty key returns an empty string before any pattern is tried, so
			// Regex.IsMatch never receives a null input.
			if(string.IsNullOrEmpty(my.key))
			{
				return string.Empty;
			}
           // Items are tried in load order and the first match wins: with keys ^R then ^RG, the
           // input RG01 gets the ^R item's value.
           var targetItem = Items.FirstOrDefault(my.bbm);
            if (targetItem != null)
                return targetItem.Value;
            // No match gives the same empty string as an empty key.
            return string.Empty;

        }
		
		public override void Load(XElement element)
        {
            foreach (var item in element.Elements())
            {
                GljBhItem newitem = new GljBhItem()
                {
                    Key = item.AttribAsString("Key"),
                    Value = item.AttribAsString("Value")
                };
                this.Items.Add(newitem);
            }
            // These lookups run after every element is added, so each one sees the full list; a
            // key with no matching pattern leaves its property empty.
            this.QtRgBh = GetMatched(QdParams.QtRgKey);
            this.QtClBh = GetMatched(QdParams.QtClKey);
            this.QtJxBh = GetMatched(QdParams.QtJxKey);
        }

    }
    public class GljBhItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public bool IsMatched(string bh)
        {
            // Key is the pattern and bh is the input, and the match is unanchored unless Key uses
            // ^ or $, so Key R matches ARG; an invalid pattern makes IsMatch throw
            // ArgumentException.
            return System.Text.RegularExpressions.Regex.IsMatch(bh, Key);
        }
        public GljBhItem()
        {
        }
    }
}
