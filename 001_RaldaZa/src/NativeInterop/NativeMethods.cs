using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldaZa.Framework.Controls;

namespace NativeInterop
{
#pragma warning disable SA1310 // FieldNamesMustNotContainUnderscore
    internal static partial class NativeMethods
    {
        /// <summary>
        ///     任务对话框回调
        /// </summary>
        /// <param name="hwnd">窗口句柄</param>
        /// <param name="msg">通知代码</param>
        /// <param name="wParam">消息的第一个参数</param>
        /// <param name="lParam">消息的第二个参数</param>
        /// <param name="refData">用户引用的数据</param>
        /// <returns>0為正常</returns>
        internal delegate int WindowSubclassProc(
            [In] IntPtr hwnd,
            [In] uint msg,
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [In] IntPtr refData);

#pragma warning restore SA1310
        /// <summary>
        ///     显示任务对话框
        /// </summary>
        /// <param name="taskConfig">对话框配置</param>
        /// <param name="button">被点击的按钮</param>
        /// <param name="radioButton">被选中的单选按钮</param>
        /// <param name="verificationFlagChecked">检查框是否被选中</param>
        [DllImport("ComCtl32", CharSet = CharSet.Unicode, PreserveSig = false)]
        internal static extern void TaskDialogIndirect(
            [In] ref TaskDialogConfig taskConfig,
            out int button,
            out int radioButton,
            out bool verificationFlagChecked);

        /// <summary>
        /// 向指定的窗口发送消息。除非首先调用 PostMessage 函数，否则此函数直到消息被窗口或窗口回调过程处理并进行了处理才会返回。如果要发布一个消息，然后立即返回，请使用 PostMessage 函数。
        /// </summary>
        /// <param name="hWnd">其窗口过程将接收消息的窗口的句柄。如果此参数为 HWND_BROADCAST，则该消息将发送到为每个顶层窗口。</param>
        /// <param name="msg">要发送的消息。</param>
        /// <param name="wParam">如果需要，则为附加消息特定的信息。消息的有效值取决于消息参数的值。假定 64 位系统上的具有 64 位系统架构为此参数。这与之前的 Visual C + + 版本的用法不同。在 64 位架构上的早期版本假定此参数为 32 位。应用程序应不依赖于此行为。有关详细信息，请参阅 Windows 数据类型。</param>
        /// <param name="lParam">如果需要，则为附加消息特定的信息。消息的有效值取决于消息参数的值。假定 64 位系统上的具有 64 位系统架构为此参数。这与之前的 Visual C + + 版本的用法不同。在 64 位架构上的早期版本假定此参数为 32 位。应用程序应不依赖于此行为。有关详细信息，请参阅 Windows 数据类型。</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        internal static extern IntPtr SendMessage(
            IntPtr hWnd,
            uint msg,
            IntPtr wParam,
            IntPtr lParam);

        /// <summary>
        /// 向指定的窗口发送消息。除非首先调用 PostMessage 函数，否则此函数直到消息被窗口或窗口回调过程处理并进行了处理才会返回。如果要发布一个消息，然后立即返回，请使用 PostMessage 函数。
        /// </summary>
        /// <param name="hWnd">其窗口过程将接收消息的窗口的句柄。如果此参数为 HWND_BROADCAST，则该消息将发送到为每个顶层窗口。</param>
        /// <param name="msg">要发送的消息。</param>
        /// <param name="wParam">如果需要，则为附加消息特定的信息。消息的有效值取决于消息参数的值。假定 64 位系统上的具有 64 位系统架构为此参数。这与之前的 Visual C + + 版本的用法不同。在 64 位架构上的早期版本假定此参数为 32 位。应用程序应不依赖于此行为。有关详细信息，请参阅 Windows 数据类型。</param>
        /// <param name="lParam">如果需要，则为附加消息特定的信息。消息的有效值取决于消息参数的值。假定 64 位系统上的具有 64 位系统架构为此参数。这与之前的 Visual C + + 版本的用法不同。在 64 位架构上的早期版本假定此参数为 32 位。应用程序应不依赖于此行为。有关详细信息，请参阅 Windows 数据类型。</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        internal static extern IntPtr SendMessage(
            IntPtr hWnd,
            uint msg,
            IntPtr wParam,
            [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        ///     结构声明
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        internal struct TaskDialogConfig
        {
            /// <summary>
            /// Win32_Taskdialogconfig.Cbsize 大小
            /// </summary>
            public uint Size;


            /// <summary>
            /// 父窗口句柄
            /// </summary>
            public IntPtr ParentWindow;

            /// <summary>
            /// 实例句柄
            /// </summary>
            public IntPtr Instance;

            /// <summary>
            /// 对话框标志
            /// </summary>
            public VistaTaskDialogFlags Flags;

            /// <summary>
            /// Fields are marshalled in declaration order, so this one must stay between Flags and
            /// WindowTitle. Moving, adding or removing any field shifts the offset of every later
            /// field as the native TaskDialogIndirect call reads them. Size is expected to hold the
            /// marshalled size of this struct, so that size changes with it.
            /// </summary>
            public VistaTaskDialogCommonButtons CommonButtons;



            /// <summary>
            /// 对话框標題内容
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string WindowTitle;

            /// <summary>
            /// 主图标
            /// </summary>
            public IntPtr MainIcon;

            /// <summary>
            /// 对话框主指示内容
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string MainInstruction;

            /// <summary>
            /// 对话框内容
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Content;



            /// <summary>
            ///按钮数目
            /// </summary>
            public uint ButtonCount;



            /// <summary>
            /// 自定义按钮数组指针
            /// </summary>
            public IntPtr Buttons;



            /// <summary>
            /// 默认按钮
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public int DefaultButton;


            /// <summary>
            /// 单选按钮数量.
            /// </summary>
            public uint RadioButtonCount;


            /// <summary>
            /// 单选按钮数组指针
            /// </summary>
            public IntPtr RadioButtons;


            /// <summary>
            /// 默认被選中的单选按钮
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public int DefaultRadioButton;



            /// <summary>
            /// 对话框檢查框內容
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string VerificationText;



            /// <summary>
            /// 展开后的详细信息
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ExpandedInformation;



            /// <summary>
            /// 展开控件文字
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ExpandedControlText;


            /// <summary>
            /// 折叠控件文字
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string CollapsedControlText;



            /// <summary>
            /// 脚注图标
            /// </summary>
            public IntPtr FooterIcon;


            /// <summary>
            /// 脚注内容
            /// </summary>

            [MarshalAs(UnmanagedType.LPWStr)]
            public string Footer;


            /// <summary>
            /// 点击脚注&lt;A HREF>等超鏈接后的回调
            /// </summary>
            public WindowSubclassProc Callback;



            /// <summary>
            /// 回调中设置的任意数据
            /// </summary>

            public IntPtr CallbackData;

            /// <summary>
            /// 对话框的宽度
            /// </summary>

            public uint Width;
        }
    }
}
