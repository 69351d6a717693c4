/*
 * Names well-known user folders and one system folder; members number implicitly from zero,
 * starting at UserDesktop.
 */
namespace RaldaZa.Framework.Common.SystemLayer
{
    public enum VirtualFolderName
    {
        UserDesktop,
        UserDocuments,
        UserPictures,
        UserLocalAppData,
        UserRoamingAppData,
        SystemProgramFiles
    }
}
