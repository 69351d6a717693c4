namespace RaldaZa.Framework
{
    public static class RaldaZaConfig
    {
        public const string UEnable = "UEnable";
    }
}
