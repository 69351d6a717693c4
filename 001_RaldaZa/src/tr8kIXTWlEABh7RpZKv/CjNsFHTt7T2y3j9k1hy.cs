using RaldaZa.QD2013;

namespace tr8kIXTWlEABh7RpZKv
{
    /// <summary>目录树视图在部分目录命令中的名字；文档工作空间建的就是它</summary>
    public class CjNsFHTt7T2y3j9k1hy : GcCatalogView
    {
    }
}
