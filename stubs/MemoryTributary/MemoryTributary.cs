// Stand-in for MemoryTributary, an outside public-domain MemoryStream substitute for large data: a plain MemoryStream.
using System.IO;

namespace RaldaZa.Framework.Core.Utils
{
    public class MemoryTributary : MemoryStream
    {
    }
}
