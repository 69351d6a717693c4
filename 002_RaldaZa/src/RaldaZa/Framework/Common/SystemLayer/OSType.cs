/*
 * Classifies the host operating system, with Unknown as the zero default.
 */
namespace RaldaZa.Framework.Common.SystemLayer
{
    public enum OSType
    {
        Unknown = 0,
        Workstation,
        DomainController,
        Server
    }
}
