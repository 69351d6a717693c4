// Hidden-string accessor, returns string.Empty; no decoder.
namespace gU4Qx5Hoy5JgTnZXi0W
{
    public static class xjGqQEH0gygpZE8jTT5
    {
        public static string ITCHJJwdS7B(int id) => string.Empty;
    }
}
