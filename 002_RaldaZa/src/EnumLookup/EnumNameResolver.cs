/*
 * Turns a comma-separated list of names into a flags value of the given enum type. Each trimmed
 * part goes through a name table, and the joined text is handed to Enum.Parse.
 */
using System;
using System.Collections.Generic;

namespace EnumLookup
{
    internal class EnumNameResolver
    {
        private readonly Dictionary<string, string> enumDict;
        private readonly Type enumType;

        public EnumNameResolver(Type enumType)
        {
            // Only enum types are accepted, because the type is later passed to Enum.Parse.
            if (!enumType.IsEnum)
            {
                throw new ArithmeticException();
            }
            this.enumType = enumType;
            this.enumDict = new Dictionary<string, string>();
        }

        public object ParseFlags(string value)
        {
            // Empty entries are dropped, so an empty string or ",," throws below; "A, B" becomes
            // "A,B" before parsing.
            string[] parts = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                throw new Exception(Resources.StringTable.Marsbs3Rmfa(60006));
            }
            string result = this.FindKeyByValue(parts[0]);
            for (int index = 1; index < parts.Length; index++)
            {
                result = result + "," + this.FindKeyByValue(parts[index]);
            }
            return Enum.Parse(this.enumType, result);
        }

        /// <summary>
        /// Returns the key of the first entry whose value equals the trimmed text, or the trimmed
        /// text itself when no entry matches.
        /// </summary>
        private string FindKeyByValue(string value)
        {
            value = value.Trim();
            foreach (KeyValuePair<string, string> pair in this.enumDict)
            {
                if (pair.Value == value)
                {
                    return pair.Key;
                }
            }
            return value;
        }
    }
}
