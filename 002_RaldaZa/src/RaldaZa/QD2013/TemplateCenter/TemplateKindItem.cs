/*
 * Holds an ID, a display text and a price model for one template kind, each written as an XML
 * attribute when serialized; the constructor passes the new instance to Clear.
 */
using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.TemplateCenter {
	[Serializable]
	public partial class TemplateKindItem {
		private string _ID;
		private string _Text;
		private string _PriceModel;

		/// <summary>
		/// 编号.
		/// </summary>
		[XmlAttribute]
		public string ID { get { return _ID; } set { _ID = value; } }

		/// <summary>
		/// 模板名称.
		/// </summary>
		[XmlAttribute]
		public string Text { get { return _Text; } set { _Text = value; } }
		/// <summary>
		/// 记价模式.
		/// </summary>
		[XmlAttribute]
		public string PriceModel { get { return _PriceModel; } set { _PriceModel = value; } }

		public TemplateKindItem() {
			Clear(this);
		}
	}
}
