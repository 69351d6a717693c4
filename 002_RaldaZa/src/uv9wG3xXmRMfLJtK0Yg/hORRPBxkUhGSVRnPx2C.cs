// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace uv9wG3xXmRMfLJtK0Yg
{
    public static class hORRPBxkUhGSVRnPx2C
    {
        public static string DUSywG2egW2(int id) => "s" + id;
    }
}
