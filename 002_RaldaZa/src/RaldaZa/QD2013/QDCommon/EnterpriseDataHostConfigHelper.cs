/*
 * Loads the enterprise data host settings from an XML file and caches them in a static field.
 * Current loads them once, from the province config path. Load first replaces Config with an empty
 * instance, so a null, empty or missing path still leaves a non-null, unpopulated config.
 */
using System.IO;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Serialization;

namespace RaldaZa.QD2013.QDCommon
{
    public class EnterpriseDataHostConfigHelper : XmlAutoConfigHelper<EnterpriseDataHostConfig>
    {
        static EnterpriseDataHostConfig current;
        /// <summary>
        /// 当前配置
        /// </summary>
        public static EnterpriseDataHostConfig Current
        {
            get
            {
                // After the first load, current is never reloaded, so later edits to the file are
                // not seen.
                if (current == null)
                {
                    var helper = new EnterpriseDataHostConfigHelper();
                    helper.Load(QdPath.GetCurProvinceConfigFile("data/QDDataCenterConfig.xml"));
                    current = helper.Config;
                }
                return current;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Load(string path)
        {
            this.Config = new EnterpriseDataHostConfig();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;

            using (var serializer = new XDocSerializer())
            {
                var element = XElementEx.Load(path);

                // 写出内容。
                using (var stream = new MemoryStream())
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(element);
                    // Flushing moves the buffered text into the stream, and the position is then
                    // reset to zero. Without this, the serializer would start reading at the end
                    // and find nothing.
                    writer.Flush();
                    // 复位
                    stream.Position = 0;

                    serializer.Deserialize(stream, this.Config);
                }
            }
        }
    }
}
