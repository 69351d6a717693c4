/*
 * Maps one of three exact labels to a Ljfs value. Null, empty or unrecognised text gives defLjfs,
 * which is JFs unless the caller passes another value.
 */
namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// ./Ljfs 助手 类
    /// </summary>
    public static class LjfsUitls
    {
        /// <summary>
        /// 获取 实例
        /// </summary>
        /// <param name="str">名称</param>
        /// <param name="defLjfs">无法识别时的默认值</param>
        public static Ljfs ParseString(string str,Ljfs defLjfs= Ljfs.JFs)
        {
            if (string.IsNullOrEmpty(str)) return defLjfs;
            if (str =="逐条计算加减项")
            {
                return Ljfs.LjFs;
            }
            if (str == "整单金额加减项")
            {
                return Ljfs.JFs;
            }
            if (str == "逐条金额加减项")
            {
                return Ljfs.LFs;
            }
            // A label with extra spaces or other text around it does not match and falls back to
            // the default.
            return defLjfs;
            
        }
    }
}
