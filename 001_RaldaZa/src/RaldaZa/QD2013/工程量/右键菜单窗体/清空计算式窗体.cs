namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>清空计算式：与清空标识同一个选范围的对话框，确定后给出范围内的项目</summary>
    public class 清空计算式窗体 : 清空标识窗体
    {
        public 清空计算式窗体()
        {
            Text = "清空计算式";
        }
    }
}
