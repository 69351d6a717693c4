using RaldaZa.QD2013;
using tr8kIXTWlEABh7RpZKv;

namespace QjeR2lbrjbEwb7MdZk6
{
    /// <summary>以目录树视图构造的目录命令</summary>
    public abstract class whJKHtbZJLQiGBRC71t : CatalogCommandBase
    {
        protected whJKHtbZJLQiGBRC71t(CjNsFHTt7T2y3j9k1hy owner) : base((ICatalogView)owner)
        {
        }
    }
}
