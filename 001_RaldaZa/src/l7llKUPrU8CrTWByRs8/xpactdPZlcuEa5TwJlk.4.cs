using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model.FileType;

namespace l7llKUPrU8CrTWByRs8
{
    partial class xpactdPZlcuEa5TwJlk : FjDzTranf, IFjDzTranf
	{
	}
}
