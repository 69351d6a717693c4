/*
 * Wraps one XML setting element as an entry. The constructor copies the element's Name and
 * DefValue into Name, Value and TempValue, and picks CfgType from the FileType attribute. Caption,
 * Note, Type, Items, DefValue, Enable and the visibility flags are read from the element on every
 * get. Value and TempValue are plain stored strings, so changing them never touches the element.
 * IsDefault compares the stored Value against the element's current DefValue. The element's parent
 * acts as its group, supplying Group's caption and a Visible switch that overrides the item's own.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 定额设置项.
    /// <example>
    /// <CfgItem Name="IsUseRate" DefValue="False" Caption="开启费用变更调整系数" Type="BoolCfg" Group="期刊管理"
    ///		Visible="True" Enable="True" Note="">False</CfgItem>
    /// </example>
    /// </summary>
    public class CfgItem
    {
        /// <summary>
        /// 节点.
        /// </summary>
        private XElement _element;

        /// <summary>
        /// 配置项名称.
        /// </summary>
        private String _name;

        /// <summary>
        /// 配置项实际值.
        /// </summary>
        private String _value;

        /// <summary>
        /// 临时值,用于修改用
        /// </summary>
        private String _tempValue;

        /// <summary>
        /// 定额文件类型
        /// </summary>
        private CfgType _cfgtype;

        ///// <summary>
        ///// Element属性.
        ///// </summary>
        public XElement Element
        {
            get { return _element; }
            set { _element = value; }
        }

        ///// <summary>
        ///// Name属性.
        ///// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        ///// <summary>
        ///// Value属性.
        ///// </summary>
        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }

        ///// <summary>
        ///// TempValue属性.
        ///// </summary>
        public String TempValue
        {
            get { return _tempValue; }
            set { _tempValue = value; }
        }

        ///// <summary>
        ///// 定额文件类型
        ///// </summary>
        public CfgType CfgType
        {
            get { return _cfgtype; }
            set { _cfgtype = value; }
        }

        /// <summary>
        /// Returns the parent's Caption attribute, or an empty string when there is no element or
        /// the element has no parent.
        /// </summary>
        public String Group
        {
            get
            {
                XElement xGroup = null;
                if (Element != null)
                {
                    xGroup = Element.Parent;//找到分组节点
                    if (xGroup != null)
                    {
                        return xGroup.AttribAsString("Caption");
                    }
                    return "";
                }
                return "";
            }
        }

        public bool GroupVisible
        {
            get
            {
                // The result depends on the case. With no element it is true, and with an element
                // that has no parent it is false. Otherwise the parent's Visible attribute
                // decides, with true as the fallback, so a group without that attribute stays
                // shown.
                XElement xGroup = null;
                if (Element != null)
                {
                    xGroup = Element.Parent;//找到分组节点
                    if (xGroup != null)
                    {
                        return xGroup.AttribAs<bool>("Visible", true);
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Read from the element, not from Value, so it still gives the file's default after Value
        /// has been changed.
        /// </summary>
        public String DefValue
        {
            get
            {
                if (Element == null)
                {
                    return "";
                }
                return Element.AttribAsString("DefValue");
            }
        }


        //配置项显示标题
        public String DispCaption
        {
            get
            {
                // Falls back to Name when the Caption attribute is empty or there is no element.
                if (String.IsNullOrEmpty(Caption))
                {
                    return Name;
                }
                return Caption;
            }
        }

        /// <summary>
        /// 配置项标题
        /// </summary>
        public String Caption
        {
            get
            {
                if (Element == null)
                {
                    return "";
                }
                return Element.AttribAsString("Caption");
            }
        }

        public String Items
        {
            get
            {
                if (Element == null)
                {
                    return "";
                }
                return Element.AttribAsString("Items");
            }
        }

        public String Type
        {
            get
            {
                if (Element == null)
                {
                    return "";
                }
                return Element.AttribAsString("Type");
            }
        }


        public String Note
        {
            get
            {
                if (Element == null)
                {
                    return "";
                }
                return Element.AttribAsString("Note");
            }
        }

        /// <summary>
        /// 是否可见.
        /// </summary>
        public Boolean Visible
        {
            get
            {
                // An item shows only when its group shows and its own Visible attribute (fallback
                // true) allows it. With no element, GroupVisible is true but the result here is
                // still false.
                bool groupVisible = this.GroupVisible;
                if (groupVisible)
                {
                    if (!(this.Element == null))
                    {
                        return this.Element.AttribAs<bool>("Visible", true);
                    }
                    return false;
                }
                return false;
            }
        }

        public Boolean Enable
        {
            get
            {
                // Without an element the item is disabled. Otherwise the Enable attribute decides,
                // with true as the fallback.
                if (!(this.Element == null))
                {
                    return this.Element.AttribAs<bool>("Enable", true);
                }
                return false;
            }
        }

        public bool IsDefault
        {
            // The comparison ignores case under the current culture, so a Value of "false" still
            // counts as default when DefValue is "False".
            get { return String.Equals(DefValue, Value, StringComparison.CurrentCultureIgnoreCase); }
        }


        /// <summary>
        /// Initializes a new instance of the CfgItem class.
        /// </summary>
        public CfgItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CfgItem class.
        /// </summary>
        public CfgItem(XElement element)
        {
            // A null element leaves Name, Value and TempValue null and CfgType at its default
            // value.
            Element = element;
            if (element != null)
            {
                //定义此属性
                Name = element.AttribAsString("Name");
                Value = element.AttribAsString("DefValue");
                TempValue = Value;
                //如果类型可以判断，那么直接判断
                String type = element.AttribAsString("FileType");
                // Matching is ordinal and case-sensitive. "Gc" and "User" map to their own types,
                // and any other non-empty text, such as "gc", maps to Sys. A missing or empty
                // FileType leaves CfgType at its default value.
                if (!String.IsNullOrEmpty(type))
                {
                    if (String.Equals(type, "Gc"))
                    {
                        CfgType = CfgType.Gc;
                        return;
                    }
                    else if (String.Equals(type, "User"))
                    {
                        CfgType = CfgType.User;
                        return;
                    }
                    else
                    {
                        CfgType = CfgType.Sys;
                    }
                }
            }
        }
    }
}
