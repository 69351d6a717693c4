// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace gU4Qx5Hoy5JgTnZXi0W
{
    public static class xjGqQEH0gygpZE8jTT5
    {
        public static string ITCHJJwdS7B(int id) => "s" + id;
    }
}
