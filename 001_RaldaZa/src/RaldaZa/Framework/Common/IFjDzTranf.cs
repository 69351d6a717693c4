namespace RaldaZa.Framework.Common
{
    /// <summary>电子标（导则）文件转换为工程文档的转换器（标记）</summary>
    public interface IFjDzTranf
    {
    }
}
