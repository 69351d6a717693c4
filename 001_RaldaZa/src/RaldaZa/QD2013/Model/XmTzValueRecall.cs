/*
 * Saves each XmTzItem's Value under its MC name in Store, and in ReCall writes the saved values
 * back onto items whose names match, ignoring case.
 */
namespace RaldaZa.QD2013.Model
{
    using RaldaZa.Framework.Extension;
    using System;
    using System.Collections.Generic;

    public class XmTzValueRecall : ElementRecall<XmTz>
    {
        /// <summary>
        /// Keys ignore case, so items named "Abc" and "ABC" share one saved value.
        /// </summary>
        private readonly Dictionary<string, string> _oldValueDict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public XmTzValueRecall(XmTz element) : base(element)
        {
        }

        protected override void ReCall()
        {
            foreach (XmTzItem item in base.Element.XmTzItems)
            {
                if (string.IsNullOrEmpty(item.MC))
                {
                    continue;
                }
                if (!this._oldValueDict.ContainsKey(item.MC))
                {
                    continue;
                }
                // Items whose name was not stored keep their current value.
                item.Value = this._oldValueDict[item.MC];
            }
        }

        protected override void Store()
        {
            foreach (XmTzItem item in base.Element.XmTzItems)
            {
                if (string.IsNullOrEmpty(item.MC))
                {
                    continue;
                }
                // Items with an empty Value are not saved, so ReCall leaves them unchanged.
                if (string.IsNullOrEmpty(item.Value))
                {
                    continue;
                }
                // Add throws on a repeated key, so saved names must be distinct ignoring case.
                this._oldValueDict.Add(item.MC, item.Value);
            }
        }
    }
}
