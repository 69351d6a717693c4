namespace 总价措施费扩展.综合单价.共享
{
    /// <summary>综合单价扩展的常量</summary>
    public static class 综合单价常量
    {
        public const string 综合单价扩展_插件名称 = "综合单价扩展_插件名称";
    }
}
