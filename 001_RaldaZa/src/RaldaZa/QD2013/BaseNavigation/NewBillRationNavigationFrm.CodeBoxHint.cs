/*
 * Makes textBox2 show placeholder text. Focusing the box clears the placeholder, and leaving it
 * empty puts the placeholder back. Each handler sets codeTextChangeEnabled to false while it
 * changes the text and then back to true.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Utility;
using RaldaZa.QD2013;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        void txt_code_GotFocus(object sender, EventArgs e)
        {
            codeTextChangeEnabled = false;
            // Only text that exactly matches the placeholder is cleared, so a code the user has
            // entered stays as it is.
            if (textBox2.Text == "请输入或选择子目编码")//20147.4.29暂时处理为如果没有输入的话，将输入文字设定为空文字
            {
                this.textBox2.Text = "";
           
            }
            // The flag always ends as true, even if it was false before this handler ran.
            codeTextChangeEnabled = true;
         
        }

        void txt_code_LostFocus(object sender, EventArgs e)
        {
            codeTextChangeEnabled = false;
            if (this.textBox2.Text == "")//20147.4.29暂时处理为如果没有输入的话，将输入文字设定为默认文字
            {
                // This must be the same string the focus handler checks, or the placeholder will
                // not be cleared next time.
                this.textBox2.Text = "请输入或选择子目编码";

            }
            codeTextChangeEnabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
