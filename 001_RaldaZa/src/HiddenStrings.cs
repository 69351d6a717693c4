// Hidden-string accessor, returns string.Empty; no decoder.
public static class MessageTable
{
    public static string GetString(int id) => string.Empty;
    public static string v3D8OsjXb79(int id) => string.Empty;
}

public static class EncodedStrings
{
    public static string Get(int id) => string.Empty;
}
