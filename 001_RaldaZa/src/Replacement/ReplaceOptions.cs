/*
 * Holds the settings for a text search and replace: the text to find, the replacement text, a flag
 * for whether to replace, and a list of rules.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TextReplacement;

namespace Replacement
{
    class ReplaceOptions
    {
        private string replaceText;
        private List<ReplaceRule> rules;

        /// <summary>
        /// Starts with an empty list, so GetRules returns a non-null list even before SetRules is
        /// called.
        /// </summary>
        public ReplaceOptions()
        {
            SetRules(new List<ReplaceRule>());
        }

        public string SearchText
        {
            get;
            set;
        }

        public string GetReplaceText()
        {
            return replaceText;
        }

        public void SetReplaceText(string value)
        {
            replaceText = value;
        }

        public bool Replace
        {
            get;
            set;
        }

        public List<ReplaceRule> GetRules()
        {
            return rules;
        }

        public void SetRules(List<ReplaceRule> value)
        {
            rules = value;
        }
    }
}
