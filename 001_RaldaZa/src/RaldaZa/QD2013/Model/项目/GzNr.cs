/*
 * Holds a list of GzNrItem entries and converts between that list and multi-line text. GetGzNrText
 * walks the items and can skip hidden ones. It prefixes each non-empty line with a sequence label
 * in the chosen style, wrapped in the placeholders. ReBuildByText goes the other way: it splits
 * text into lines, strips leading numbering and parses each line into an item. Along the way it
 * notifies mementos for the property change, for each removed item and for each added item. The
 * item list is created on first read, except while serialization is in progress.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.Model.项目
{
    /// <summary>
    /// 工作内容
    /// </summary>
    [Serializable]
    public class GzNr : Element
    {
        /// <summary>
        /// Backing list; it stays null until GzNrItems is read outside serialization or is
        /// assigned.
        /// </summary>
        private GcKeyValueList<GzNrItem> _gzNrItems;

        public GzNr()
        {
        }

        public GzNr(object owner) : base(owner)
        {
        }

        /// <summary>
        /// 项目工作内容
        /// </summary>
        [ContainerAttribute(ContainerStores.MemberIsContainer)]
        public GcKeyValueList<GzNrItem> GzNrItems
        {
            get
            {
                // During serialization or deserialization a null list is returned as is rather
                // than created, which is why GetGzNrText checks for null.
                if (!QObject.IsSerializeringOrDeSerializering() && _gzNrItems == null)
                {
                    _gzNrItems = new GcKeyValueList<GzNrItem>(this);
                }
                return _gzNrItems;
            }
            set { _gzNrItems = value; }
        }

        /// <summary>
        /// 获取工作内容文本
        /// </summary>
        /// <param name="showRule">数量显示规则</param>
        /// <param name="phleft">属性和数量名称左边占位符，例如：左边的括号或者方括号或者大括号</param>
        /// <param name="phright">属性和数量名称右边边占位符，例如：左边的括号或者方括号或者大括号</param>
        /// <param name="xhRule"></param>
        /// <param name="isUseGznrShown"></param>
        /// <returns></returns>
        public string GetGzNrText(string showRule = "数字", string phleft = "(", string phright = ")", string xhRule = "", bool isUseGznrShown = false)
        {
            StringBuilder sb_content = new StringBuilder();
            // Sequence counter; it advances only for lines that get a label, so skipped or empty
            // items leave no gaps in the numbering.
            int flag = 1;
            //判断显示规则获取委托函数
            Func<int, string> func;
            if (showRule == "数字")
            {
                func = s => s.ToString();
            }
            else if (showRule == "无")
            {
                func = s => "";
                // With rule 无 the placeholders are cleared, yet ph below becomes "{0}" and the
                // label is empty, so lines get no prefix while flag still counts.
                phleft = phright = "";
            }
            else
            {
                //判断序号规则获取委托函数
                switch (xhRule)
                {
                    case "汉字": func = NumberToChineseUtils.ConvertToTraditionalStrPlus; break;
                    case "大写": func = NumberToChineseUtils.ConvertToUpperCasePlus; break;
                    case "小写": func = NumberToChineseUtils.ConvertToLowerCasePlus; break;
                    case "罗马": func = NumberToChineseUtils.ConvertToUpperRomanPlus; break;
                    case "小写罗马": func = NumberToChineseUtils.ConvertToLowerRomanPlus; break;
                    default: func = NumberToChineseUtils.ConvertToStrPlus; break;
                }
            }
            //占位符格式设置
            string ph = (!string.IsNullOrEmpty(showRule)) ? (phleft + "{0}" + phright) : "";

            if (GzNrItems != null)
            {
                foreach (var item in GzNrItems)
                {
                    // Hidden items are dropped only when isUseGznrShown is set; otherwise Shown is
                    // ignored here.
                    if (!item.Shown && isUseGznrShown)
                    {
                        continue;
                    }
                    string a = item.GetTzText();
                    if (string.IsNullOrEmpty(a))
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(ph))
                    {
                        a = string.Format(ph, func(flag)) + a;
                        flag++;
                    }
                    sb_content.AppendLine(a);
                }
            }

            return sb_content.ToString();
        }
        private IMemento GenMemento()
        {
            return GenerateMemento(MementoKind.ChangedPropValue);
        }
        private IEnumerable<IMemento> GenMementos()
        {
            // One Delete memento per current item, returned in the reverse of list order.
            List<IMemento> result = GzNrItems.Select(item => item.GenerateMemento(MementoKind.Delete)).ToList();
            result.Reverse();
            return result;
        }
        /// <summary>
        /// 根据文本重建工作内容，文本格式是xh:value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isHaveXmMc">是否带项目名称消失用于文本框换算</param>
        public void ReBuildByText(string value, bool isHaveXmMc = false, bool clearData = true, bool clearXh = true)
        {
            MementoMonitorVistor.Notify(() => GenMemento());
            if (clearData)
            {
                // Requested before Clear, while GzNrItems still holds the old items.
                MementoMonitorVistor.Notify(() => GenMementos());
                this.GzNrItems.Clear();
            }
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            string[] vs = value.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            // When isHaveXmMc is true the first line is treated as the project name and skipped.
            int isHaveXhOffset = isHaveXmMc ? 1 : (0);
            for (int i = 0 + isHaveXhOffset; i < vs.Count(); i++)
            {
                string tempv = vs[i];
                if (!string.IsNullOrEmpty(tempv))
                {

                    string xh = tempv.Replace("\n", "").Trim();
                    if (!string.IsNullOrEmpty(xh))
                    {
                        if (clearXh)
                        {
                            // Strips leading numbering such as "2.挖土" or "3、运输" down to the text;
                            // numbering with other separators or with parentheses stays.
                            xh = System.Text.RegularExpressions.Regex.Replace(xh, @"^\d+[\.、]", "");
                        }
                        GzNrItem nr = new GzNrItem();
                        nr.Shown = true;
                        string name, key;
                        // A line splits on ':' into name and value. Otherwise the name and value
                        // both come from the bracketed text, or the whole line when there is none.
                        if (xh.DivNameValue(out name, out key, ':'))
                        {
                            nr.MC = name;
                            nr.Value = key;
                        }
                        else
                        {
                            // Lazily matches the first text between ASCII parentheses, e.g.
                            // "挖土(深度2m)" yields "深度2m"; full-width parentheses are not matched.
                            Match tempmatch = new System.Text.RegularExpressions.Regex(@"(?<=\().+?(?=\))").Match(xh);
                            string tempname = tempmatch.Success ? tempmatch.Value : xh;
                            nr.Value = tempname;
                            nr.MC = tempname;
                        }
                        //加入新的列表
                        this.GzNrItems.Add(nr);
                        // An Add memento is notified after each item is appended.
                        MementoMonitorVistor.Notify(() =>
                        {
                            return nr.GenerateMemento(MementoKind.Add);
                        });
                    }
                }
            }

        }


    }

}
