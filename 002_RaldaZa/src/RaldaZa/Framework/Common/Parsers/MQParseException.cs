using System;

namespace RaldaZa.Framework.Common.Parsers
{
	/// <summary>
	/// Represents an error that occurs when a mathematical expression could not be parsed.
	/// </summary>
	public sealed class MQParseException : Exception
	{
		internal MQParseException(string description)
			: base(description)
		{
			// Description starts out equal to Message, but the internal setter can change it later
			// without changing Message.
			this.Description = description;
		}
		private string _description;
		/// <summary>
		/// 错误的描述信息
		/// </summary>
		public string Description
		{
			get { return _description; }
			internal set { _description = value; }
		}
	}
}
