using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.Model.Filter
{
    public abstract class ElementFilter<T>
    {
        public abstract bool PassesFilter(T item);
    }
}

namespace RaldaZa.QD2013.Model.Filter.验工
{
    /// <summary>人工</summary>
    public class RgFilter : ElementFilter<ClHzItem>
    {
        public override bool PassesFilter(ClHzItem i) => i.LB == "人工";
    }

    /// <summary>机械</summary>
    public class JxFilter : ElementFilter<ClHzItem>
    {
        public override bool PassesFilter(ClHzItem i) => i.LB == "机械";
    }

    /// <summary>材料：人工、机械以外的</summary>
    public class ClFilter : ElementFilter<ClHzItem>
    {
        public override bool PassesFilter(ClHzItem i) => i.LB != "人工" && i.LB != "机械";
    }
}
