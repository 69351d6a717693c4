/*
 * Part of the 导入重庆导则 converter: builds one entry from a GcCatalog, then sets it up with strings
 * looked up by number, a false flag and the text of MI6rHw3wk6S.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Data;


namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    /// <summary>
    /// 导入重庆导则
    /// </summary>
    public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
    {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddCatalogEntry(RaldaZa.QD2013.Model.GcCatalog catalog)
		{
			// The entry comes from nUYCcfcP4gy9gxOOw4Gd, given the catalog's kjirFncPMJ4w1fgvryoS
			// result and a looked-up string; each later step acts on this returned object.
			object entry = nUYCcfcP4gy9gxOOw4Gd(kjirFncPMJ4w1fgvryoS(catalog), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276554));
			kvFZnocPcsaRDkO9NLK7(entry, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276570));
			kvFZnocPcsaRDkO9NLK7(entry, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276570));
			IrG9lfcPvj9x2c12XdyU(entry, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276586));
			aCVfW6cPShOOAgVvSFav(entry, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276586));
			u1m861cPpyL7Lnr638gc(entry, false);
			// MI6rHw3wk6S is turned into text at call time, so the entry takes the value it holds
			// then.
			d1rn1RcPbxlHs01roxvf(entry, MI6rHw3wk6S.ToString());
		}
    }
}
