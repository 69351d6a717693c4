// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace sjXAZp5EZmyEY9VjtVe
{
    public class AY40Ox5H1WEZHkJULQ7
    {
        public static string Marsbs3Rmfa(int id) => "s" + id;
    }
}

// Callers write Marsbs3Rmfa.Marsbs3Rmfa(n): a class may not declare a member of its own name,
// so the method comes from the base.
namespace RaldaZa.Framework.Core
{
    public class Marsbs3Rmfa : sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7
    {
    }
}
