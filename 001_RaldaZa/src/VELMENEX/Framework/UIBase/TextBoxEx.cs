/*
 * A WinForms text box that draws its own one-pixel border and can limit input to numbers or to
 * file-name characters. The border is drawn in WndProc after base painting, through a window DC,
 * in the hot color or the normal color. Input is checked in three places: KeyPress handlers for
 * typed characters, interception of WM_PASTE for pasted text, and TextChanged handlers that add
 * thousands separators and put back a swapped clipboard. Assigning TextBoxType subscribes these
 * handlers. Errors appear as a tooltip under the box, or through EpProjectName for file-name input
 * when it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VELMENEX.RaldaZa.Framework.Core.Common;

namespace VELMENEX.Framework.UIBase
{
    /// <summary>
    /// 文本框控件
    /// </summary>
    public class TextBoxEx : TextBox
    {
        #region Fields

        /// <summary>
        /// With hot tracking on, focus changes and mouse moves invalidate the control so WndProc
        /// redraws the border.
        /// </summary>
        private bool _hotTrack = true;
        private Color _borderColor = Color.Gray;
        /// <summary>
        /// Default hot border color is cyan at alpha 100 of 255, so it is semi-transparent.
        /// </summary>
        private Color _hotColor = Color.FromArgb(100, 0, 255, 255);
        /// <summary>
        /// Set by OnMouseMove and cleared by OnMouseLeave; WndProc reads it only when HotTrack is
        /// off.
        /// </summary>
        private bool _mouseInControl;
        public const int WM_PASTE = 0x0302;
        private TextBoxType _textBoxType;
        /// <summary>
        /// Becomes true once ShowTips has hooked HideTips onto the form's controls, so that hooking
        /// happens only once per instance.
        /// </summary>
        private bool toolHasTips;//是否有提示
        /// <summary>
        /// Counts digits only: commas, points and minus signs are stripped before any comparison
        /// with this limit.
        /// </summary>
        private int maxDigit = 15;//数字长度限制
        private bool isFormat;//是否分位
        private bool isPassPoint = false;//是否接收小数点
        private bool isPassMinus = false;//是否接收负数
        /// <summary>
        /// Text as last left by FormatThousands; comparing it with the new Text is how a deleted
        /// thousands separator is detected.
        /// </summary>
        private string prePoint;
        /// <summary>
        /// Original clipboard text, held while cleaned file-name text sits on the clipboard;
        /// RestoreClipboard puts it back and resets this to null.
        /// </summary>
        private string clipboardText;
        /// <summary>
        /// When set, file-name errors are reported here instead of in the tooltip.
        /// </summary>
        private ErrorProvider epProjectName = null;//可以为null
        private readonly ToolTip toolProjectName;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// 文本框控件
        /// </summary>
        public TextBoxEx()
        {
            // WndProc paints the custom border only for FixedSingle, so this default turns it on.
            BorderStyle = BorderStyle.FixedSingle;
            toolProjectName = new ToolTip();
            Size = new Size(200, 20);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// 获得或设置一个值，指示当前鼠标经过控件时控件边框是否发生变化。
        /// </summary>
        [Description("获得或设置一个值，指示当前鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedString时有效")]
        [Category("行为")]
        [DefaultValue(true)]
        public bool HotTrack
        {
            get { return _hotTrack; }
            set
            {
                _hotTrack = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置控件的边框颜色
        /// </summary>
        [Description("获得或设置控件的边框颜色")]
        [DefaultValue(typeof(Color), "black")]
        [Category("外观")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过时控件的边框颜色。
        /// </summary>
        /// <value>The color of the hot.</value>
        [Description("获得或设置当鼠标经过时控件的边框颜色。只在控件的BorderStyle为FixedSing时有效")]
        [Category("外观")]
        [DefaultValue(typeof(Color), "red")]
        public Color HotColor
        {
            get { return _hotColor; }
            set
            {
                _hotColor = value;
                Invalidate();
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Ons the mouse move.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The flag is set on every move, and while HotTrack is on every move also repaints.
            _mouseInControl = true;
            if (_hotTrack)
            {
                //mouse enter the control,redraw the border
                Invalidate();
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Ons the mouse leave.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            _mouseInControl = false;
            if (_hotTrack)
            {
                //mouse leave the control,redraw the border
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Ons the got focus.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // With HotTrack on, the border color depends on Focused, so a focus change must
            // trigger a repaint.
            if (_hotTrack)
            {
                Invalidate();//redraw the border
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Ons the lost focus.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (_hotTrack)
            {
                Invalidate();//redraw the border
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Handles the <see cref="E:System.Windows.Forms.Control.WindowProc"/> event.
        /// </summary>
        /// <param name="m">The window messaget to process.</param>
        protected override void WndProc(ref Message m)
        {
            // Pasting does not raise KeyPress, so pasted text is checked here; returning without
            // calling base drops the paste.
            if (m.Msg == WM_PASTE)
            {
                var objPasted = Clipboard.GetDataObject();
                switch (this.TextBoxType)
                {
                    case TextBoxType.Default://非数字型
                        base.WndProc(ref m);
                        return;

                    //粘贴文本时，进行校验
                    case TextBoxType.OnlyNum://纯数字类型
                        {
                            if (objPasted == null || !objPasted.GetDataPresent(DataFormats.Text))
                            {
                                return;
                            }
                            var text = (string)objPasted.GetData(DataFormats.Text);//从剪切板中读取出的文本

                            //判断是否满足数字的最大位数
                            if (Text.Replace(",", "").Replace(".", "").Replace("-", "").Length
                                - SelectedText.Replace(",", "").Replace(".", "").Replace("-", "").Length
                                + text.Replace(",", "").Replace(".", "").Replace("-", "").Length > MaxDigit)
                            {
                                ShowTips(string.Format("此框只能输入{0}位数字", MaxDigit));
                                return;
                            }

                            // The two calls differ only in their second argument. Text that yields
                            // 0 for the first and -1 for the second is rejected as not a number.
                            // Other zero-valued text skips the sign, point and separator checks
                            // below and is only checked for a second point.
                            if (Utility.ToDouble(text, 0d) == 0d)
                            {
                                if (Utility.ToDouble(text, -1d) == -1d)
                                {
                                    ShowTips("此框仅支持数字类型");
                                    return;
                                }

                                //判断小数点
                                if (Text.Contains(".") && text.Contains(".") && !SelectedText.Contains("."))
                                {
                                    ShowTips("不能连续输入小数点");
                                    return;
                                }

                                base.WndProc(ref m);
                                return;
                            }

                            //判断负数
                            if (!IsPassMinus && Utility.ToDouble(text, 0d) < 0d)
                            {
                                ShowTips("当前框不接收负数");
                                return;
                            }

                            if (!IsPassPoint && text.Contains("."))
                            {
                                ShowTips("当前框不接收小数点");
                                return;
                            }

                            // Commas in pasted text are allowed only when thousands formatting is
                            // on.
                            if (!IsFormat && text.Contains(","))
                            {
                                ShowTips("当前框不接收分位符");
                                return;
                            }

                            //判断小数点
                            if (Text.Contains(".") && text.Contains(".") && !SelectedText.Contains("."))
                            {
                                ShowTips("不能连续输入小数点");
                                return;
                            }

                            base.WndProc(ref m);
                            return;
                        }

                    case TextBoxType.FileName://文件名类型
                        {
                            if (objPasted == null || !objPasted.GetDataPresent(DataFormats.Text))
                            {
                                return;
                            }
                            var text = (string)objPasted.GetData(DataFormats.Text);
                            // The pattern matches any character other than digits, ASCII letters,
                            // underscore, point, hyphen or control characters 0x00 to 0x1F. No
                            // match means the whole paste is acceptable.
                            if (!Regex.IsMatch(text, "[^0-9a-zA-Z_.\\-\\x00-\\x1f]"))
                            {
                                base.WndProc(ref m);
                                return;
                            }

                            if (EpProjectName == null)
                            {
                                ShowTips("此框只能包含数字，大小写字母，下划线，点和减号");
                            }
                            else
                            {
                                EpProjectName.SetError(this, "此框只能包含数字，大小写字母，下划线，点和减号");
                            }

                            //去掉不合规的字符后再粘贴，粘贴后恢复剪切板
                            var validText = Regex.Replace(text, "[^0-9a-zA-Z_.\\-\\x00-\\x1f]", "");
                            // If no valid character remains, the paste is dropped and the
                            // clipboard is left untouched.
                            if (string.IsNullOrEmpty(validText))
                            {
                                return;
                            }
                            // The base paste reads the clipboard, so the cleaned text is swapped
                            // in first. The original is kept here until RestoreClipboard runs on
                            // the TextChanged that the paste raises.
                            clipboardText = text;
                            Clipboard.SetText(validText);
                            base.WndProc(ref m);
                            return;
                        }
                }
                // A TextBoxType value not handled by the switch ends here, so its paste is
                // dropped.
                return;
            }

            // Base painting runs first; the custom border is then drawn over it, but only for
            // messages 0xf and 307.
            base.WndProc(ref m);

            if (m.Msg != 0xf && m.Msg != 307)
            {
                return;
            }

            IntPtr origin;
            try
            {
                // A window DC covers the non-client area too, so the rectangle below can reach the
                // outer edge of the control.
                origin = GetWindowDC(m.HWnd);
            }
            catch (EntryPointNotFoundException)
            {
                // Mono's user32 has no GetWindowDC, so under Mono the box keeps its default border.
                return;
            }
            if (origin == IntPtr.Zero)
            {
                return;
            }

            if (BorderStyle == BorderStyle.FixedSingle)
            {
                var pen = new Pen(_borderColor, 1f);
                // With HotTrack on, the hot color shows only while focused. With it off, the color
                // follows _mouseInControl, but mouse moves then cause no repaint.
                if (HotTrack)
                {
                    if (Focused)
                    {
                        pen.Color = _hotColor;
                    }
                }
                else if (_mouseInControl)
                {
                    pen.Color = _hotColor;
                }
                else
                {
                    pen.Color = _borderColor;
                }

                var g = Graphics.FromHdc(origin);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Width - 1 and Height - 1 keep the one-pixel outline inside the window: a 200x20
                // box gets a rectangle from (0,0) to (199,19).
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                g.Dispose();
                pen.Dispose();
            }

            m.Result = IntPtr.Zero;
            // Runs whether or not a border was drawn, so every non-zero DC from GetWindowDC is
            // released.
            ReleaseDC(m.HWnd, origin);
        }

        /// <summary>
        /// 在控件下方显示提示
        /// </summary>
        /// <param name="strTips"></param>
        private void ShowTips(string strTips)
        {
            // With no form the tip is still shown, but no Click handlers are hooked.
            Form _currentForm = this.FindForm();
            if (_currentForm != null)
            {
                // Only controls on the form at the first tip get the Click hook; controls added
                // later do not hide the tip when clicked.
                if (!toolHasTips)
                {
                    toolHasTips = true;
                    //点击窗体上任意控件时隐藏提示
                    void bindEventHandler(Control ctrl)
                    {
                        ctrl.Click += HideTips;
                        foreach (Control item in ctrl.Controls)
                        {
                            bindEventHandler(item);
                        }
                    }
                    bindEventHandler(_currentForm);
                }
            }

            //弹出提示框
            toolProjectName.Show(strTips, this, Size.Width / 10, Size.Height * 9 / 10);
        }

        [Browsable(true)]
        [DefaultValue(15)]
        [Description("数字位数上限，推荐15位以内")]
        [Category("行为")]
        public int MaxDigit
        {
            get => maxDigit;
            set => maxDigit = value;
        }

        [Category("行为")]
        [DefaultValue(typeof(TextBoxType), "0")]
        [Browsable(true)]
        [Description("自定义文本类型")]
        public TextBoxType TextBoxType
        {
            get => _textBoxType;
            set
            {
                // Each assignment subscribes handlers again and none are removed, so assigning the
                // type twice, or switching types, keeps the earlier handlers. RestoreClipboard is
                // subscribed before FormatThousands, so it runs first on each TextChanged.
                _textBoxType = value;

                switch (_textBoxType)
                {
                    case TextBoxType.OnlyNum://纯数字（带小数点）
                        ImeMode = ImeMode.Disable;
                        KeyPress += NumberKeyPress;
                        TextChanged += RestoreClipboard;
                        LostFocus += ClearError;
                        // If IsFormat is already true the formatter is attached here; otherwise
                        // the IsFormat setter attaches it later.
                        if (IsFormat)
                        {
                            TextChanged += FormatThousands;
                        }
                        break;
                    case TextBoxType.FileName://文件名类型
                        KeyPress += FileNameKeyPress;
                        TextChanged += RestoreClipboard;
                        LostFocus += ClearError;
                        break;
                }
            }
        }

        [Browsable(true)]
        [Category("行为")]
        [Description("纯数字文本时，是否接收小数点")]
        public bool IsPassPoint
        {
            get => isPassPoint;
            set => isPassPoint = value;
        }
        [Browsable(true)]
        [Category("行为")]
        [Description("纯数字文本时，是否接收负数")]
        public bool IsPassMinus
        {
            get => isPassMinus;
            set => isPassMinus = value;
        }

        [Browsable(true)]
        [Category("行为")]
        [Description("纯数字文本时，是否分位")]
        public bool IsFormat
        {
            get => isFormat;
            set
            {
                isFormat = value;
                // Attaches the formatter only when the box is already OnlyNum. Setting IsFormat to
                // false does not detach a formatter that is already subscribed.
                if (TextBoxType == TextBoxType.OnlyNum)
                {
                    if (isFormat) TextChanged += FormatThousands;
                }
            }
        }

        private void FormatThousands(object sender, EventArgs e)
        {
            //按分位格式化文本，并保持光标位置
            //123456.78 => 123,456.78
            if (SelectionStart == 0)
            {
                // With the caret at the start there is no position to keep, so nothing is
                // formatted.
                return;
            }

            var indexChar = SelectionStart;

            //起止为小数点时暂不格式化
            if (string.IsNullOrEmpty(Text) || Text == "-" || Text.First() == '.' || Text.Last() == '.')
            {
                prePoint = Text;
                return;
            }

            // Decimal places are counted on the unformatted text, so "1234.50" is formatted with
            // N2 to "1,234.50" and keeps its trailing zero. The N format uses the current
            // culture's separators, while this code strips only ','.
            var text = Text.Replace(",", "");
            var indexPoint = text.IndexOf(".");

            //保留原有的小数位数
            string format;
            if (indexPoint == -1)
            {
                format = "{0:N0}";
            }
            else
            {
                format = "{0:N" + text.Substring(indexPoint + 1).Length + "}";
            }

            string source = null;
            // The same value with one comma fewer than prePoint means the user deleted only a
            // separator. Example: prePoint "1,234", backspace after the comma leaves "1234" with
            // the caret at 1. The characters there differ (',' vs '2'), so the digit before the
            // comma is removed too and source becomes "234".
            if (!string.IsNullOrEmpty(prePoint)
                && Utility.ToDouble(prePoint, 0d) == Utility.ToDouble(Text, 0d)
                && Text.Count(ch => ch == ',') + 1 == prePoint.Count(ch => ch == ','))
            {
                //删除了分位符时，同时删除分位符前的数字
                if (prePoint[indexChar] != Text[indexChar])
                {
                    source = prePoint.Remove(indexChar - 1, 1).Replace(",", "");
                }
            }
            else
            {
                source = text;
            }

            var result = string.Format(format, Utility.ToDouble(source, 0d));

            // Same value with one more comma means a separator was inserted before the caret.
            // Typing "4" after "123" gives "1234" with the caret at 4; the result "1,234" moves
            // the caret to 5.
            if (Utility.ToDouble(result, 0d) == Utility.ToDouble(Text, 0d)
                && Text.Count(ch => ch == ',') + 1 == result.Count(ch => ch == ','))
            {
                indexChar += 1;
            }
            else if (!string.IsNullOrEmpty(prePoint)
                && prePoint.Length - 2 == result.Length
                && prePoint.Count(ch => ch == ',') - 1 == result.Count(ch => ch == ','))
            {
                indexChar -= 1;
            }
            else if (prePoint == null
                && Text.Length - 1 == result.Length
                && Text.Count(ch => ch == ',') - 1 == result.Count(ch => ch == ','))
            {
                indexChar -= 1;
            }

            // When the result differs, assigning Text raises TextChanged again. This handler and
            // RestoreClipboard then re-run on the formatted text before prePoint is updated. The
            // assignment also moves the caret, which is why Select follows.
            Text = result;

            Select(indexChar, 0);

            prePoint = Text;
        }

        private void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
            // With Ctrl held, only Ctrl+Space and character 127 are blocked; other Ctrl
            // combinations, such as Ctrl+V, pass, so pastes reach WndProc.
            if ((Control.ModifierKeys & (Keys.Control)) == (Keys.Control))
            {
                if ((e.KeyChar == ' ') || (e.KeyChar == 127))
                {
                    ShowTips(string.Format("此框不能输入字符“{0}”", e.KeyChar));
                    e.Handled = true;
                }
                return;
            }
            //退格键
            if (e.KeyChar == 8)
            {
                return;
            }

            //判断小数点
            if ((e.KeyChar == '.') && isPassPoint)
            {
                if (Text.Contains(".") && !SelectedText.Contains("."))
                {
                    ShowTips("已存在小数点，不能重复输入");
                    e.Handled = true;
                }
                return;
            }

            //判断负数
            if ((e.KeyChar == '-') && isPassMinus)
            {
                // A minus is accepted only with the caret at position 0, and only if no other
                // minus exists outside the selection.
                if ((SelectionStart != 0) || (Text.Contains("-") && !SelectedText.Contains("-")))
                {
                    ShowTips("负号只能在首位输入一次");
                    e.Handled = true;
                }
                return;
            }

            //判断数字
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                ShowTips(string.Format("此框不能输入字符“{0}”", e.KeyChar));
                e.Handled = true;
                return;
            }

            //判断数字最大位数
            if ((Text.Replace(",", "").Replace(".", "").Replace("-", "").Length >= MaxDigit)
                && (SelectedText.Replace(",", "").Replace(".", "").Replace("-", "").Length == 0))
            {
                ShowTips(string.Format("此框只能输入{0}位数字", MaxDigit));
                e.Handled = true;
            }
        }

        /// <summary>
        /// The first TextChanged after a cleaned paste only restores the clipboard and leaves the
        /// error visible. Later changes clear the tooltip or the ErrorProvider message.
        /// </summary>
        private void RestoreClipboard(object sender, EventArgs e)
        {
            //粘贴时替换过剪切板内容，则恢复原内容
            if (clipboardText != null)
            {
                Clipboard.SetText(clipboardText);
                clipboardText = null;
                return;
            }

            if (EpProjectName == null)
            {
                toolProjectName.Hide(this);//隐藏错误提示
            }
            else
            {
                EpProjectName.SetError(this, "");
            }
        }

        /// <summary>
        /// Clears the same message on LostFocus.
        /// </summary>
        private void ClearError(object sender, EventArgs e)
        {
            if (epProjectName != null)
            {
                epProjectName.SetError(this, "");
            }
            else
            {
                toolProjectName.Hide(this);//隐藏错误提示
            }

        }

        private void FileNameKeyPress(object sender, KeyPressEventArgs e)
        {
            char c;
            c = e.KeyChar;
            //支持文件名包含 数字，大小写字母，下划线，点和减号
            if (!Regex.IsMatch(c.ToString(), "[^0-9a-zA-Z_.\\-\\x00-\\x1f]"))
            {
                return;
            }

            if (EpProjectName == null)
            {
                ShowTips("此框只能包含数字，大小写字母，下划线，点和减号");
            }
            else
            {
                EpProjectName.SetError(this, "此框只能包含数字，大小写字母，下划线，点和减号");
            }
            e.Handled = true;
        }

        /// <summary>
        /// 文件名类型对应的错误提示控件
        /// </summary>
        [Browsable(false)]
        [Description("错误提示控件-目前只用于文件规范，可空")]
        [Category("行为")]
        public ErrorProvider EpProjectName
        {
            // Number-mode errors ignore this and always use the tooltip; only file-name checks and
            // the clearing handlers use it.
            get => epProjectName;
            set => epProjectName = value;
        }

        /// <summary>
        /// ShowTips hooks this to the Click event of the form and of each control on it, so
        /// clicking any of them hides the tip.
        /// </summary>
        private void HideTips(object sender, EventArgs e)
        {
            toolProjectName.Hide(this);//隐藏错误提示
        }
        #endregion Methods

        #region DLL

        /// <summary>
        /// 获取DC
        /// </summary>
        /// <param name="hWnd">HWND handle to window</param>
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// 释放DC.调用GetWindowDC()后必须调用ReleaseDC()来释放DC.否则将会产生GDI资源泄漏
        /// </summary>
        /// <param name="hWnd">HWND handle to window</param>
        /// <param name="hDC">HDC handle to device context</param>
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        #endregion DLL
    }
}
