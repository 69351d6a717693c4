/*
 * Loads a file into an XElement through FileHelper.OpenStream, reading with DTDs ignored and no
 * resolver, so external references are not fetched. A null stream yields null, and both the reader
 * and the stream are disposed after parsing.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace RaldaZa.QD2013.Data.Common;

public static class XElementEx
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Xml.Linq.XElement Load(string fileName)
    {
        using System.IO.Stream stream = (System.IO.Stream)FileHelper.OpenStream(fileName);
        if (stream != null)
        {
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
            {
                DtdProcessing = System.Xml.DtdProcessing.Ignore,
                XmlResolver = null
            };
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream, settings))
            {
                return System.Xml.Linq.XElement.Load(reader);
            }
        }

        return null;
    }
}
