using System;

namespace RaldaZa.Framework.Common
{
    [Flags]
    public enum FileTypeFlags : long
    {
        None = 0,
        SupportsCustomHeaders = 2,
        SupportsSaving = 4,
        SupportsLoading = 8,
        SavesWithProgress = 16,
        SupportsList = 32
    }

    public abstract partial class FileType
    {
        [Obsolete("Use the FileType(string, FileTypeFlags, string[]) overload instead", true)]
        public FileType(string name, bool supportsCustomHeaders, bool supportsSaving, bool supportsLoading, bool savesWithProgress, string[] extensions)
            : this(name, (supportsCustomHeaders ? FileTypeFlags.SupportsCustomHeaders : 0) | (supportsSaving ? FileTypeFlags.SupportsSaving : 0)
                | (supportsLoading ? FileTypeFlags.SupportsLoading : 0) | (savesWithProgress ? FileTypeFlags.SavesWithProgress : 0), extensions, null)
        {
        }
    }
}
