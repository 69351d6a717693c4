/*
 * Holds one input item as plain strings: a caption, a main value, a second value and a type, plus
 * layout widths and a visibility flag. The two values can also be read and written as doubles.
 * Setting Items parses a delimited option string into the ItemsPlus key/text list. When Type is
 * "JSSFLSELECTOR", the JSS properties treat Value or ValueOfJyjs as an option key and return that
 * option's text. Items (or ItemsPlus) must therefore be filled before those lookups return
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.DataCenter
{
    /// <summary>
    /// 清单项目录入项
    /// </summary>
    public class QtxmXxInputItem
    {
        private string _Caption;

        /// <summary>
        /// 标题
        /// </summary>
        public string Mc
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        private string _Name;

        public string Bl
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Value;

        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _Value2;

        /// <summary>
        /// 值
        /// </summary>
        public string ValueOfJyjs
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public double ValueAsFloat
        {
            get
            {
                double val;
                // If parsing fails, val stays 0, so a null, empty or non-numeric Value reads as 0.
                // Parsing uses the current culture, the same culture the setter's ToString writes
                // in.
                double.TryParse(this.Value, out val);
                return val;
            }
            set
            {
                // Overwrites the string Value, so ValueAsJss lookups afterwards search for this
                // number's text as a key.
                this.Value = value.ToString();
            }
        }

        /// <summary>
        /// 值
        /// </summary>
        public double Value2AsFloat
        {
            get
            {
                double val;
                // Same rule as ValueAsFloat, applied to ValueOfJyjs: unparsable text gives 0.
                double.TryParse(this.ValueOfJyjs, out val);
                return val;
            }
            set
            {
                this.ValueOfJyjs = value.ToString();
            }
        }

        /// <summary>
        /// JSS分类时值
        /// </summary>
        public string ValueAsJss
        {
            get
            {
                var val = "";
                // The type check is an exact, case-sensitive comparison. Any other Type, including
                // null, returns the empty string.
                if (this.Type == "JSSFLSELECTOR")
                {
                    //先取JSS分类
                    var index = this.ItemsPlus.FindIndex(a => a.Key == this.Value);
                    // FindIndex returns the first option whose key equals Value, so with duplicate
                    // keys the earliest entry wins. A result of -1 (no match) leaves the empty
                    // string.
                    if (index != -1)
                    {
                        var item = this.ItemsPlus[index];
                        val = item.Value;

                        if (val.Contains("{MAVALUE}") || val.Contains("{DWMC}") || val.Contains("{XMMC}") || val.Contains("{SHDW}"))
                            val = string.Format("{0}", val);
                        else
                            val = string.Format("{0}", val);
                    }
                }

                return val;
            }
        }

        /// <summary>
        /// JSS值
        /// </summary>
        public string ValueAsJssWithoutFl
        {
            get
            {
                var val = "";
                if (this.Type == "JSSFLSELECTOR")
                {
                    // Same lookup as ValueAsJss: the first option keyed by Value gives its text,
                    // otherwise the result is empty.
                    var index = this.ItemsPlus.FindIndex(a => a.Key == this.Value);
                    if (index != -1)
                    {
                        var item = this.ItemsPlus[index];
                        val = item.Value;
                    }
                }

                return val;
            }
        }

        /// <summary>
        /// JSS值
        /// </summary>
        public string Value2AsJss
        {
            get
            {
                var val = "";
                if (this.Type == "JSSFLSELECTOR")
                {
                    // This lookup is keyed by ValueOfJyjs instead of Value, against the same
                    // option list.
                    var index = this.ItemsPlus.FindIndex(a => a.Key == this.ValueOfJyjs);
                    if (index != -1)
                    {
                        var item = this.ItemsPlus[index];
                        val = item.Value;

                        if (val.Contains("{MAVALUE}") || val.Contains("{DWMC}") || val.Contains("{XMMC}") || val.Contains("{SHDW}"))
                        {
                            if (!val.Contains("{XMJL}"))
                                val = string.Format("{0}", val);
                        }
                        else
                        {
                            val = string.Format("{0}", val);
                        }
                    }
                }

                return val;
            }
        }

        private string _items;
        /// <summary>
        /// 选项
        /// </summary>
        public string Items
        {
            get { return _items; }
            set
            {
                _items = value;
                // Clears whatever list ItemsPlus currently holds, which may be one assigned
                // through its setter. Options therefore reflect only the last Items assignment,
                // and null or empty input leaves the list empty.
                ItemsPlus.Clear();
                if (string.IsNullOrEmpty(value))
                    return;
                // Example: "A|Apple;B;C|x|y" yields (A,Apple), (B,"") and (C,x).
                string[] strs = value.Split(';');
                int index = 0;
                while (index < strs.Length)
                {
                    string[] sitem = strs[index].Split('|');
                    // A segment with more than two parts keeps only its first two, so "C|x|y"
                    // becomes (C,x).
                    if (sitem.Count() >= 2)
                    {
                        string key = sitem[0];
                        string value1 = sitem[1];
                        KeyValuePair<string, string> item = new KeyValuePair<string, string>(key, value1);
                        ItemsPlus.Add(item);
                    }
                    else if (sitem.Count() == 1)
                    {
                        // A segment with no "|" becomes a key with empty text. An empty segment,
                        // as from ";;" or a trailing ";", adds the pair ("","").
                        string t = sitem[0];
                        KeyValuePair<string, string> item = new KeyValuePair<string, string>(t, "");
                        ItemsPlus.Add(item);
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, so the Items setter and the JSS lookups work before any options
        /// are set, unless ItemsPlus is later assigned null.
        /// </summary>
        private List<KeyValuePair<string, string>> _ItemsPlus = new List<KeyValuePair<string, string>>();
        public List<KeyValuePair<string, string>> ItemsPlus
        {
            get { return _ItemsPlus; }
            set { _ItemsPlus = value; }
        }

        private int _LabelWidth;
        /// <summary>
        /// 标题宽度
        /// </summary>
        public int LabelWidth
        {
            get { return _LabelWidth; }
            set { _LabelWidth = value; }
        }

        private int _EditorWidth;
        /// <summary>
        /// 编辑器宽度
        /// </summary>
        public int EditorWidth
        {
            get { return _EditorWidth; }
            set { _EditorWidth = value; }
        }

        private bool _Visible;
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        /// <summary>
        /// The JSS properties compare this against "JSSFLSELECTOR" to decide whether values are
        /// resolved through the option list.
        /// </summary>
        private string _Type;
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }
}
