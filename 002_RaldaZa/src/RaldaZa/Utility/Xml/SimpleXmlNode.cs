namespace RaldaZa.Utility.Xml
{
    /// <summary>
    /// XML 节点基类。
    /// </summary>
    internal abstract class SimpleXmlNode
    {
    }
}
