namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// Raised when extraction reaches another volume; a handler can set ContinueOperation to false
    /// to stop.
    /// </summary>
    public class NewVolumeEventArgs
    {
        public NewVolumeEventArgs(string volumeName)
        {
            VolumeName = volumeName;
            // Defaults to true, so the operation goes on unless a handler clears it.
            ContinueOperation = true;
        }

        public string VolumeName;
        //
        // 摘要:
        //     Determines whether the operation will continue. By default, true.
        //     Set to false to stop operation.
        public bool ContinueOperation;
    }

    public class MissingVolumeEventArgs
    {
        public MissingVolumeEventArgs(string volumeName)
        {
            VolumeName = volumeName;
            ContinueOperation = true;
        }

        public string VolumeName;
        //
        // 摘要:
        //     Determines whether the operation will continue. By default, true.
        //     Set to false to stop operation.
        public bool ContinueOperation;
    }

    public class DataAvailableEventArgs
    {
        public DataAvailableEventArgs(byte[] data)
        {
            ContinueOperation = true;
            this.Data = data;
        }

        public readonly byte[] Data;
        //
        // 摘要:
        //     Determines whether the operation will continue. By default, true.
        //     Set to false to stop operation.
        public bool ContinueOperation;
    }

    public class PasswordRequiredEventArgs
    {
        public PasswordRequiredEventArgs()
        {
            // Starts empty rather than null, so a handler that supplies nothing still leaves a
            // usable string.
            Password = string.Empty;
            ContinueOperation = true;
        }

        public string Password;
        //
        // 摘要:
        //     Determines whether the operation will continue. By default, true.
        //     Set to false to stop operation.
        public bool ContinueOperation;
    }

    /// <summary>
    /// Carries no ContinueOperation, so a handler of this event cannot stop the operation through
    /// it.
    /// </summary>
    public class NewFileEventArgs
    {
        public NewFileEventArgs(RARFileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        public RARFileInfo fileInfo;
    }

}
