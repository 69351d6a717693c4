namespace RaldaZa.UIControl
{
    /// <summary>
    /// 界面的提示文字表（written from its caller, the summary page's layout key): 没有文字表时取调用方给的缺省文字
    /// </summary>
    public class AppInit
    {
        public static AppInit Instance { get; } = new AppInit();

        public object RaldaZa_GetMessageText(string id, string defaultText)
        {
            return defaultText;
        }
    }
}
