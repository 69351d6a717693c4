namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// RAR 压缩包中一个文件的信息（NewFileEventArgs 携带）
    /// </summary>
    public class RARFileInfo
    {
    }
}
