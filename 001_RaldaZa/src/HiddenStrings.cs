// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
public static class MessageTable
{
    public static string GetString(int id) => "s" + id;
    public static string v3D8OsjXb79(int id) => "s" + id;
}

public static class EncodedStrings
{
    public static string Get(int id) => "s" + id;
}
