/*
 * Describes one template as string attributes plus a sync flag and a sort index, each serialized
 * as an XML attribute. Items are built in three ways. Load reads an XML file and hands its root to
 * FromRoot, which finds one child element, parses it through FromElement and then overwrites Path
 * with the file name. FromLibrary copies values from a BaseLibrary instead, and the copy
 * constructor takes another item's string fields and sync flag.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.IO;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.TemplateCenter {
	[Serializable]
	public partial class TemplateInfoItem {
		/// <summary>
		/// Backing fields for the XML-serialized properties below; each property reads and writes
		/// exactly one of them.
		/// </summary>
		private string _ID;
		private string _Name;
		private string _Path;
		private string _FolderName;
		private string _PriceModel;
		private string _SpecialtyName;
		private string _TemplateKind;
		private string _PayTaxMode;
		private string _Ver;
		private bool _IsSync;
		private int _Idx;

		/// <summary>
		/// 编号.
		/// </summary>
		[XmlAttribute]
		public string ID { get { return _ID; } set { _ID = value; } }

		/// <summary>
		/// 模板名称.
		/// </summary>
		[XmlAttribute]
		public string Name { get { return _Name; } set { _Name = value; } }

		/// <summary>
		/// 模板路径.
		/// </summary>
		[XmlAttribute]
		public string Path { get { return _Path; } set { _Path = value; } }

		/// <summary>
		/// 文件夹名称.
		/// </summary>
		[XmlAttribute]
		public string FolderName { get { return _FolderName; } set { _FolderName = value; } }

		/// <summary>
		/// 记价模式.
		/// </summary>
		[XmlAttribute]
		public string PriceModel { get { return _PriceModel; } set { _PriceModel = value; } }

		/// <summary>
		/// 专业类型.
		/// </summary>
		[XmlAttribute]
		public string SpecialtyName { get { return _SpecialtyName; } set { _SpecialtyName = value; } }

		/// <summary>
		/// 模板类型.
		/// </summary>
		[XmlAttribute]
		public string TemplateKind { get { return _TemplateKind; } set { _TemplateKind = value; } }

		/// <summary>
		/// 计不计税.
		/// </summary>
		[XmlAttribute]
		public string PayTaxMode { get { return _PayTaxMode; } set { _PayTaxMode = value; } }

		/// <summary>
		/// VER.
		/// </summary>
		[XmlAttribute]
		public string Ver { get { return _Ver; } set { _Ver = value; } }

		/// <summary>
		/// 是否已经同步.
		/// </summary>
		[XmlAttribute]
		public bool IsSync { get { return _IsSync; } set { _IsSync = value; } }

		/// <summary>
		/// 排序.
		/// </summary>
		[XmlAttribute]
		public int Idx { get { return _Idx; } set { _Idx = value; } }

		/// <summary>
		/// Passes the new instance to Clear, the same first step the copy constructor takes.
		/// </summary>
		public TemplateInfoItem() {
			Clear(this);
		}
		/// <summary>
		/// e must be non-null, since its properties are read directly after Clear runs.
		/// </summary>
		public TemplateInfoItem(TemplateInfoItem e) {
			Clear(this);
			ID = e.ID;
			Name = e.Name;
			Path = e.Path;
			FolderName = e.FolderName;
			PriceModel = e.PriceModel;
			SpecialtyName = e.SpecialtyName;
			TemplateKind = e.TemplateKind;
			PayTaxMode = e.PayTaxMode;
			Ver = e.Ver;
			IsSync = e.IsSync;
		}

        /// <summary>
        /// Each property is read from an attribute whose name comes from a numbered lookup. String
        /// values go through AttribAsString, and Idx goes through AttribAs&lt;int&gt; with 0 as the
        /// fallback. IsSync is not read here. A null element yields null rather than an empty item.
        /// </summary>
        internal static TemplateInfoItem FromElement(XElement element) {
            if(element != null) {
                TemplateInfoItem rv = new TemplateInfoItem();
                rv.ID = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2288));
                rv.Path = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2224));
                rv.Name = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154272));
                rv.FolderName = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155728));
                rv.PriceModel = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155754));
                rv.SpecialtyName = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155776));
                rv.TemplateKind = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155798));
                rv.Ver = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155826));
                rv.Idx = element.AttribAs<int>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155836), 0);
                rv.PayTaxMode = element.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155856));
                return rv;
            }
            return null;
        }

        /// <summary>
        /// Returns null when root is null or lacks the expected child element, so callers must
        /// check the result. Because e is non-null at this point, FromElement always returns an
        /// object and the Path assignment below has a target.
        /// </summary>
        internal static TemplateInfoItem FromRoot(XContainer root, string path) {
            if (root == null) {
                return null;
            }
            XElement e = root.Element(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153942));
            if (e == null) {
                return null;
            }
            TemplateInfoItem ti = FromElement(e);
            // Replaces any path attribute read from the element with the caller's path; when
            // called from Load this is the file the XML came from.
            ti.Path = path;
            return ti;
        }

        /// <summary>
        /// A missing file gives null without attempting a read; otherwise the root loaded by
        /// XElementEx.Load goes to FromRoot together with fileName.
        /// </summary>
        internal static TemplateInfoItem Load(string fileName) {
            if (File.Exists(fileName)) {
                return FromRoot(XElementEx.Load(fileName), fileName);
            }
            return null;
        }
        /// <summary>
        /// Field names differ between the types: DataName feeds Name, ProjectName feeds FolderName,
        /// ValuModel feeds PriceModel and Specialty feeds SpecialtyName. TypeSort becomes Idx
        /// through ToInt, and IsSync is not assigned.
        /// </summary>
        internal static TemplateInfoItem FromLibrary(BaseLibrary library) {
            TemplateInfoItem rv = new TemplateInfoItem();
            rv.ID = library.ID;
            rv.Name = library.DataName;
            rv.Path = library.Path;
            rv.FolderName = library.ProjectName;
            rv.PriceModel = library.ValuModel;
            rv.SpecialtyName = library.Specialty;
            rv.TemplateKind = library.TemplateKind;
            rv.Ver = library.Ver;
            rv.Idx = library.TypeSort.ToInt();
            rv.PayTaxMode = library.PayTaxMode;
            return rv;
        }
    }
}
