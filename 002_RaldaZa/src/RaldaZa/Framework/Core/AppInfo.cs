namespace RaldaZa.Framework.Core
{
    public class AppInfo
    {
        public string ProductName { get; set; }
    }
}
