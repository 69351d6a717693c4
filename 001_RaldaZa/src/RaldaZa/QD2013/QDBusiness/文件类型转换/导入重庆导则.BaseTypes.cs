using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
    {
    }
}
