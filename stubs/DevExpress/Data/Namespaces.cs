// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Small types of the data namespaces that the program imports.
namespace DevExpress.Data.Helpers
{
    public interface IDataControllerSort { }
}

namespace DevExpress.Data.Summary
{
    public enum SummaryItemTypeEx { None, Sum, Min, Max, Count, Average, Custom }
}

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator { }
}

namespace DevExpress.Data.Utils.ServiceGenerator
{
    public interface IServiceGenerator { }
}
