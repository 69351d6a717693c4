/*
 * Declares the public class PropertyTableBll, which has no fields, properties or methods.
 */
using System.Data.Common;
using System.Data.SQLite;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public class PropertyTableBll
    {
    }
}
