using RaldaZa.Framework.Core;
namespace RaldaZa.QD2013{
public partial class CMaterialData{
    private static void InitObject(object obj){QObject.初始化本类(obj);}
    // Ton codes and keywords as MaterialData.IsTon uses them.
    private static class Constant{public const string TON_LBBM="2001",SJTON_LBBM="61010102",TONS_LBBM="一2001",TON_KEYWORD="吨",SJTON_KEYWORD="Ton",TONS_KEYWORD="TON";}
}
}
