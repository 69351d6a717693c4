using System;
using System.IO;

#if SECOND_COPY
namespace RaldaZa.Framework.Core
{
	public interface IPackReader
	{
		string ExtractCacheFile();
		Stream ExtractStream();
		string ExtractCacheFileKeepName();
	}

	public interface IPackWriter
	{
		void Write(string name, string comment, string file, string cryptkey = "");
		void Write(string name, string comment, Stream stream, string cryptkey = "");
	}
}

namespace RaldaZa.Framework.Core.Csv
{
	public enum MissingFieldAction
	{
		ParseError = 0,
		ReplaceByEmpty = 1,
		ReplaceByNull = 2,
	}

	public enum ParseErrorAction
	{
		RaiseEvent = 0,
		AdvanceToNextLine = 1,
		ThrowException = 2,
	}

	/// <summary>
	/// All is UnquotedOnly | QuotedOnly (1 | 2 = 3), trimming both kinds of value; None trims
	/// neither.
	/// </summary>
	[Flags]
	public enum ValueTrimmingOptions
	{
		None = 0,
		UnquotedOnly = 1,
		QuotedOnly = 2,
		All = 3,
	}
}
#endif

namespace RaldaZa.Framework.Dialog
{
	public interface IProcessWaitDialog
	{
		string Caption { get; set; }
		/// <summary>
		/// Write-only: the work action can be assigned but never read back through this interface.
		/// </summary>
		Action OnDoWork { set; }
		void Show();
		void Close();
		void SetProgress(int percent, string state);
	}
}

namespace RaldaZa.Framework.UIBase
{
	public interface IBackWorkerWait
	{
		void SetText(string text);
	}
}

namespace VELMENEX.Framework.UIBase
{
	public enum TextBoxType
	{
		Default = 0,
		OnlyNum = 1,
		FileName = 2,
	}
}
