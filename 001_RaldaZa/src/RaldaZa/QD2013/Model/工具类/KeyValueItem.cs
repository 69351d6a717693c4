/*
 * Holds a key and a value, each trimmed of surrounding whitespace when constructed.
 */
namespace RaldaZa.QD2013.Model.工具类
{
	internal class KeyValueItem
	{
		public KeyValueItem(string key, string value)
		{
			Key = key.Trim();
			Value = value.Trim();
		}

		public string Key { get; set; }

		public string Value { get; set; }
	}
}
