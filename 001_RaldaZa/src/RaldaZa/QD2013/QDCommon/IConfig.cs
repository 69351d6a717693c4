namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>按节、键读写的配置文件（标记）</summary>
    public interface IConfig
    {
    }
}
