/*
 * Reads price-conversion rules from XML into SjHsItem records and, while parsing, builds lookup
 * tables that other code queries through the Get methods. Load turns one element into one SjHsItem
 * and that element's children into its HsxItems. Along the way it feeds the condition lists, the
 * deduplicated material and machine code lists, the material-to-flag dictionary and the
 * range-to-flag dictionary. All tables live in readonly fields created by the constructor and only
 * grow, so repeated Load calls accumulate into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 说明：数据调整换算专用对象
    /// </summary>
    public class SjHsHelper : XmlConfigHelper<SjHsItem>
    {
        /// <summary>
        /// 装配主材对应调价人材机字典
        /// 人材机编号=主材编号
        /// </summary>
        private readonly Dictionary<string, string> _zzmcToRcj;

        /// <summary>
        /// 用于判断“定额材料编号”对应的调整标识
        /// A：装配主材换算、F：功能性消耗量、S：砂浆混凝土强度换算
        /// </summary>
        private readonly Dictionary<string, string> _defhsclbhfwDic;

        /// <summary>
        /// 材料替换专用循环遍历List
        /// </summary>
        private readonly List<string> _clbhItems;

        /// <summary>
        /// 机械替换专用循环遍历List
        /// </summary>
        private readonly List<string> _jxbhItems;

        /// <summary>
        /// 调整匹配条件设置List（调整的调整状态）
        /// </summary>
        private readonly List<string> _tjs;

        /// <summary>
        /// 换算中的分类条件列表
        /// </summary>
        private readonly List<string> _lbtjs;

        /// <summary>
        /// 装入当中
        /// </summary>
        /// <param name="element"></param>
        public override void Load(XElement element)
        {
            // Only the given element itself becomes an item; its children are read as HsxItems of
            // that item, so each call adds one SjHsItem, or none for a null element.
            ParseXElement(element,Items);
        }

        /// <summary>
        /// 解析XElement成为实际项目列表
        /// </summary>
        /// <param name="root"></param>
        /// <param name="sjHsItems"></param>
        private void ParseXElement(XElement root, List<SjHsItem> sjHsItems)
        {
            if (root == null) return;
            var sjHsItem = new SjHsItem
            {
                Hsxs = root.AttribAs("hsxs", 0.0),
                Clbhfw = root.AttribAsString("clbhfw"),
                Jxbhfw = root.AttribAsString("jxbhfw"),
                Lb = root.AttribAsString("lb"),
                Ration = root.AttribAsString("ration"),
                RationRange = root.AttribAsString("rationrange"),
                Tj = root.AttribAsString("tj"),
                Lbtj = root.AttribAsString("lbtj"),
                Qzdebhfw = root.AttribAsString("qzdebhfw"),
                Fqzdebhfw = root.AttribAsString("fqzdebhfw"),
                Sbdebhfw = root.AttribAsString("sbdebhfw"),
                Defhsclbhfw = root.AttribAsString("defhsclbhfw")
            };


            // Tj is added once per item with no null or duplicate check.
            _tjs.Add(sjHsItem.Tj);
            // Lbtj is split only when it holds both a parenthesis and a comma, and the pieces keep
            // their brackets: Ration R1 with Lbtj (a,b) yields R1:(a and R1:b).
            if (sjHsItem.Lbtj != null && sjHsItem.Lbtj.Contains("(") && sjHsItem.Lbtj.Contains(","))
            {
                var items = sjHsItem.Lbtj.Split(",");
                foreach (var item in items)
                {
                    _lbtjs.Add(sjHsItem.Ration + ":" + item);
                }
            }
            AddClbhfwToList(sjHsItem.Clbhfw);
            AddJxbhfwToList(sjHsItem.Jxbhfw);
            AddToHsclDic(sjHsItem.Clbhfw, sjHsItem.Defhsclbhfw);
            #region 进行换算项目的构造解析

            sjHsItem.HsxItems = new List<HsxItem>();
            // Only the first non-empty of the three ranges is recorded, with A, F or S as its
            // flag. Dictionary.Add throws on a range already present from an earlier item; that
            // exception leaves Load after the lists above were already extended but before this
            // item reaches the item list.
            if (sjHsItem.Qzdebhfw.IsNotNullOrEmpty())
            {
                _zzmcToRcj.Add(sjHsItem.Qzdebhfw,"A");
            }
            else if (sjHsItem.Fqzdebhfw.IsNotNullOrEmpty())
            {
                _zzmcToRcj.Add(sjHsItem.Fqzdebhfw,"F");
            }
            else if (sjHsItem.Sbdebhfw.IsNotNullOrEmpty())
            {
                _zzmcToRcj.Add(sjHsItem.Sbdebhfw,"S");
            }
            // Every child element becomes an HsxItem whatever its name; a missing zjsl reads as 0.
            foreach (var hsxElement in root.Elements())
            {
                var hsxSjHsItem = new HsxItem()
                {
                    Model = hsxElement.AttribAsString("model"),
                    Lb = hsxElement.AttribAsString("lb"),
                    Zjsl = hsxElement.AttribAs("zjsl", 0.0),
                    Clbh = hsxElement.AttribAsString("clbh"),
                    Thclbh = hsxElement.AttribAsString("thclbh"),
                    IsHoldCl = hsxElement.AttribAsString("isholdcl").ToParseBool()
                };
                sjHsItem.HsxItems.Add(hsxSjHsItem);
            }

            #endregion

            sjHsItems.Add(sjHsItem);
        }


        /// <summary>
        ///  添加到“用于判断“定额材料编号”对应的换算功能“ 字典当中"
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="values"></param>
        private void AddToHsclDic(string keys, string values)
        {
        // Keys and values are both split on # and paired by position, so the i-th material code
        // gets the i-th flag; a code already present keeps its first flag. Values with fewer
        // pieces than keys make the index fail, the message box shows the error and the remaining
        // pairs are dropped, while extra values are ignored.
        try
            {
                if (values.IsNotNullOrEmpty())
                {
                    for (int i = 0; i < keys.Split("#").Length; i++)
                    {
                        if (_defhsclbhfwDic.ContainsKey(keys.Split("#")[i])) continue;
                        _defhsclbhfwDic.Add(keys.Split("#")[i], values.Split("#")[i]);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("系统关闭处理时出现异常：" + exception.Message );
            }
        }

        /// <summary>
        /// 获取用于判断“定额材料编号”对应的换算功能字典
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCl2HsclDic()
        {
           // Returns the live dictionary, not a copy; the list getters below behave the same, so
           // callers that modify a result change what later lookups see.
           return _defhsclbhfwDic;
        }

        /// <summary>
        /// 根据编号获取匹配的调整标识
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public string GetSjbsLbByDebhfwDic(string bh)
        {
            // Ranges are tried in dictionary enumeration order and each is expanded by
            // BmCodeMatchFactory.Generate on every call; the flag of the first range with any
            // matcher accepting bh is returned, and null when the table is empty or nothing
            // matches.
            if (_zzmcToRcj.Count <= 0) return null;
            foreach (var zz in _zzmcToRcj.Keys)
            {
                var items = BmCodeMatchFactory.Generate(zz);
                var model = items.Find(p => p.IsMatch(bh));
                if (model != null)
                {
                    return _zzmcToRcj[zz];
                }
            }
            return null;
        }

        /// <summary>
        /// 获取材料处理方法库
        /// </summary>
        public List<string> GetClHlBhItems()
        {
            return _clbhItems;
        }

        /// <summary>
        /// 获取机械处理方法库
        /// </summary>
        /// <returns></returns>
        public List<string> GetJxHlBhItems()
        {
            return _jxbhItems;
        }

        /// <summary>
        /// 获取所有换算项
        /// </summary>
        public List<SjHsItem> GetHsItems()
        {
            return Items;
        }

        /// <summary>
        /// 添加到机械处理项目
        /// </summary>
        /// <param name="key"></param>
        private void AddJxbhfwToList(string key)
        {
            if (key.IsNotNullOrEmpty())
            {
                var keys = key.Split("#");
                foreach (var k in keys)
                {
                    // Codes from all items share one list; a code seen before is skipped, so the
                    // list keeps first-seen order without repeats.
                    if(_jxbhItems.Contains(k)) continue;
                    _jxbhItems.Add(k);
                }
            }
        }


        /// <summary>
        /// 添加到材料处理项目
        /// </summary>
        /// <param name="key"></param>
        private void AddClbhfwToList(string key)
        {
            if (key.IsNotNullOrEmpty())
            {
                var keys = key.Split("#");
                foreach (var k in keys)
                {
                    if (_clbhItems.Contains(k)) continue;
                    _clbhItems.Add(k);
                }
            }
        }


        /// <summary>
        /// 获取合检测的Tj调整条件列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetTjs()
        {
            return _tjs;
        }

        /// <summary>
        /// 获取换算条件列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetLbtjs()
        {
            return _lbtjs;
        }

        public SjHsHelper()
        {
            // Every table is created here before any Load, since parsing adds to them directly.
            _zzmcToRcj = new Dictionary<string, string>();
            _clbhItems = new List<string>();
            _jxbhItems = new List<string>();
            _defhsclbhfwDic = new Dictionary<string, string>();
            _tjs = new List<string>();
            _lbtjs = new List<string>();
        }
    }
}
