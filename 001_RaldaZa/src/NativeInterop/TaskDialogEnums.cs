using System;

namespace NativeInterop
{
    /// <summary>
    /// 任务对话框标志（TASKDIALOG_FLAGS）
    /// </summary>
    [Flags]
    internal enum VistaTaskDialogFlags
    {
        EnableHyperlinks = 0x0001,
        UseHiconMain = 0x0002,
        UseHiconFooter = 0x0004,
        AllowDialogCancellation = 0x0008,
        UseCommandLinks = 0x0010,
        UseCommandLinksNoIcon = 0x0020,
        ExpandFooterArea = 0x0040,
        ExpandedByDefault = 0x0080,
        VerificationFlagChecked = 0x0100,
        ShowProgressBar = 0x0200,
        ShowMarqueeProgressBar = 0x0400,
        CallbackTimer = 0x0800,
        PositionRelativeToWindow = 0x1000,
        RtlLayout = 0x2000,
        NoDefaultRadioButton = 0x4000,
        CanBeMinimized = 0x8000
    }

    /// <summary>
    /// 任务对话框的通用按钮（TASKDIALOG_COMMON_BUTTON_FLAGS）
    /// </summary>
    [Flags]
    internal enum VistaTaskDialogCommonButtons
    {
        None = 0,
        OK = 0x0001,
        Yes = 0x0002,
        No = 0x0004,
        Cancel = 0x0008,
        Retry = 0x0010,
        Close = 0x0020
    }
}
