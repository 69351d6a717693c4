using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.工具类.ClHz;


namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 江西全国导则导出
	{

	}
}
