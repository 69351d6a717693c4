// Hidden-string accessor, returns string.Empty; no decoder.
namespace sjXAZp5EZmyEY9VjtVe
{
    public static class AY40Ox5H1WEZHkJULQ7
    {
        public static string Marsbs3Rmfa(int id) => string.Empty;
    }
}
