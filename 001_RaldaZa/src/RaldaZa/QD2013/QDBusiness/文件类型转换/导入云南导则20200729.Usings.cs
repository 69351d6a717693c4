using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入云南导则20200729 : YnDzTranf, IFjDzTranf
    {
    }
}
