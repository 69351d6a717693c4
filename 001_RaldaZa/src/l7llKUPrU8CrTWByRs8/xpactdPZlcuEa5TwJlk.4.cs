using RaldaZa.Framework.Common;

namespace l7llKUPrU8CrTWByRs8
{
    partial class xpactdPZlcuEa5TwJlk : FjDzTranf, IFjDzTranf
	{
	}
}
