namespace RaldaZa.QD2013.QDBusiness.自动调价
{
    /// <summary>一键（自动）调价的结果</summary>
    public class OneKeyResult
    {
        /// <summary>失败时的日志信息</summary>
        public string FailLogMessage { get; set; }
    }
}
