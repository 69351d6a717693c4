// Hidden-string accessor, returns string.Empty; no decoder.
namespace uv9wG3xXmRMfLJtK0Yg
{
    public static class hORRPBxkUhGSVRnPx2C
    {
        public static string DUSywG2egW2(int id) => string.Empty;
    }
}
