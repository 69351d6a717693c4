namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        /// <summary>云南造价文件的格式模板：导出时在根节点上添加工程信息、单项工程与单位工程</summary>
        internal static string 云南造价文件格式解析_2017_v1 => "<?xml version=\"1.0\" encoding=\"utf-8\"?><JSXM />";
    }
}
