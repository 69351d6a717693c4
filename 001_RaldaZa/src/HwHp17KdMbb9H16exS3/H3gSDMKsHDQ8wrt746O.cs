// Hidden-string accessor, returns string.Empty; no decoder.
namespace HwHp17KdMbb9H16exS3
{
    public static class H3gSDMKsHDQ8wrt746O
    {
        public static string YOOnZ6LLN90(int id) => string.Empty;
    }
}
