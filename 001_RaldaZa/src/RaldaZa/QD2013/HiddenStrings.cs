// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace RaldaZa.QD2013
{
    public static class EncryptedStrings
    {
        public static readonly StringTable.Reader Instance = new StringTable.Reader();
        public static string Get(int id) => "s" + id;
    }

    public static class StringResources
    {
        public static string Get(int id) => "s" + id;
    }

    public static class EncryptedText
    {
        public static string Get(int id) => "s" + id;
    }

    public static class EncodedText
    {
        public static string Get(int id) => "s" + id;
    }

    public static class StringDecoder
    {
        public static string Decode(int id) => "s" + id;
    }

    public static class ProtectedStrings
    {
        public static string Get(int id) => "s" + id;
    }

    public static class TextResource
    {
        public static string Get(int id) => "s" + id;
    }

    public static class StringResource
    {
        public static string Get(int id) => "s" + id;
    }

    public static class HtmlHelper
    {
        public static string G3rdU(int id) => "s" + id;
    }
}
