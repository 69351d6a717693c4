// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace HwHp17KdMbb9H16exS3
{
    public class H3gSDMKsHDQ8wrt746O
    {
        public static string YOOnZ6LLN90(int id) => "s" + id;
    }
}

// Callers here write Language.YOOnZ6LLN90(n).
namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    public class Language : HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O
    {
    }
}
