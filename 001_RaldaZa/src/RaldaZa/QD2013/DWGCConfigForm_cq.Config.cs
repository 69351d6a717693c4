using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.工程目录;

namespace RaldaZa.QD2013
{
	// DwgcConfigFactory hands this form out as IDwgcConfig (its twin DWGCConfigForm_yn implements it)
	public partial class DWGCConfigForm_cq : IDwgcConfig
	{
		public GcCatalog CurDwgc
		{
			get { return this._gcCatalog; }
			set { this._gcCatalog = value; }
		}

		// 工程类别 (its combo is cbbFyiyj here)
		public string GetGclbTxt()
		{
			return this.cbbFyiyj.Text;
		}

		public string GetValueList()
		{
			return this.GetFyiyjValueList();
		}
	}
}
