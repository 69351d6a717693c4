/*
 * Keeps named colors in a list and exposes them through a dynamic object, so callers can write
 * dict.Accent = Color.Red and read dict.Accent back. Setting a member looks the name up, appends a
 * new entry if it is absent, then stores the color. Reading an unknown name returns the default
 * color rather than failing. TryGetColorDef does the same lookup by string but with a fallback the
 * caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Drawing;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// A plain record; lookups match on Name alone, and Description is not read here.
    /// </summary>
    public class cxCustomColor
    {

        public cxCustomColor()
        {
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public System.Drawing.Color Color { get; set; }

    }

    /// <summary>
    /// 虚拟颜色字典
    /// </summary>
    public class cxVirtualColorDictionary : DynamicObject
    {
        /// <summary>
        /// Find returns the first entry whose name matches, so later duplicates are never read or
        /// updated.
        /// </summary>
        private List<cxCustomColor> _colors = new List<cxCustomColor>();

        /// <summary>
        /// 请勿直接设置，仅供内部赋值
        /// </summary>
        /// <returns></returns>
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            cxCustomColor i = null;
            if (_colors == null)
                throw new NullReferenceException();

            // Any value that is not a Color throws, and so does null.
            if (value is Color)
                i = _colors.Find((e) => ((cxCustomColor)e).Name == binder.Name);
            else
                throw new Exception("value is not a Color");

            if (i == null)
            {
                i = new cxCustomColor();
                i.Name = binder.Name;
                _colors.Add(i);
            }

            if (i.Color != (Color)value)
            {
                //添加或修改成员
                i.Color = (Color)value;
            }

            // Returning true tells the dynamic binder the member always exists.
            return true;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            cxCustomColor color = null;

            if (_colors == null)
                throw new NullReferenceException();

            color = _colors.Find((e) => ((cxCustomColor)e).Name == binder.Name);

            if (color != null)
            {
                result = color.Color;
                return true;
            }

            // With the parameterless constructor, reading dict.Missing yields OrangeRed.
            result = _DefaultColor;
            return true;
        }

        public void Clear()
        {
            _colors.Clear();
        }

        /// <summary>
        /// 尝试根据颜色名称获取颜色，如果未找到颜色返回默认颜色
        /// </summary>
        /// <param name="colorName">颜色名称</param>
        /// <param name="defaultColor">默认颜色</param>
        /// <returns>查找到的颜色或默认颜色</returns>
        public System.Drawing.Color TryGetColorDef(string colorName, Color defaultColor)
        {
            var color = _colors.Find((e) => ((cxCustomColor)e).Name == colorName);

            if (color != null)
                return color.Color;

            return defaultColor;
        }

        /// <summary>
        /// 颜色数组
        /// </summary>
        public List<cxCustomColor> Colors
        {
            get { return _colors; }
        }

        /// <summary>
        /// 默认颜色
        /// </summary>
        private Color _DefaultColor = Color.OrangeRed;

        /// <summary>
        /// Ctor
        /// </summary>
        public cxVirtualColorDictionary()
        {

        }

        /// <summary>
        /// 颜色定义器
        /// </summary>
        /// <param name="customColors"></param>
        /// <param name="defaultColor"></param>
        public cxVirtualColorDictionary(List<cxCustomColor> customColors, Color defaultColor)
        {
            // The list passed in is kept by reference, so the Colors property and outside code
            // share it; a null list makes later member sets and reads throw
            // NullReferenceException.
            _colors = customColors;
            _DefaultColor = defaultColor;
        }
    }

}
