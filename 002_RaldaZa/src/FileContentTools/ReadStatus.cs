namespace FileContentTools
{
    /// <summary>
    /// 文件头检测结果：明文或带加密标记
    /// </summary>
    internal enum ReadStatus
    {
        Plain,
        Encrypted
    }
}
