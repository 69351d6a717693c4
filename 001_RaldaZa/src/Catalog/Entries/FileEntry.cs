/*
 * Holds a file entry's name, path and marked flag, all set by the constructor and changeable
 * afterwards.
 */
using System.Windows.Forms;

namespace Catalog.Entries
{
	partial class FileEntry
	{
		private string _name;
		private string _path;
		private bool _isMarked;

		public FileEntry(string name, string path, bool bj)
		{
			KNjOMg4nhIMuQKos70He(this);
			Name = name;
			Path = path;
			// The marked flag is exposed only through the Get/Set method pair, not a property.
			SetIsMarked(bj);
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void KNjOMg4nhIMuQKos70He(object o)
		{
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}

		public bool GetIsMarked()
{return _isMarked;}
		public void SetIsMarked(bool value)
{_isMarked = value;}
	}
}
