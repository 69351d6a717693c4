/*
 * Adds a static helper to this partial class that reads a catalog's level from an argument typed
 * only as object.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using static RaldaZa.QD2013.QDBusiness.文件类型转换.导入云南导则20200729;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
	public partial class 导入云南导则20200729 : YnDzTranf ,IFjDzTranf
	{
        internal static int GetCatalogLevel(object a)
        {
            // The argument must be a GcCatalog: another type throws InvalidCastException, and null
            // throws NullReferenceException when Level is read.
            return ((GcCatalog)a).Level;
        }
    }
}
