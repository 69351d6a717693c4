/*
 * Gives MinAmountCheckForm static setters that take the node as an untyped object and write one
 * property of a GkItemTag.
 */
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MinAmountCheckForm : Form
    {
        private sealed class GkItemTagSetters
        {
            /// <summary>
            /// Each method casts a straight to GkItemTag: any other type throws
            /// InvalidCastException, and null throws NullReferenceException at the property write.
            /// </summary>
            internal static void SetMinJe(object a, double value)
            {
                ((GkItemTag)a).MinJe = value;
            }

            internal static void SetJe(object a, double value)
            {
                ((GkItemTag)a).Je = value;
            }

            internal static void SetMaxJe(object a, double value)
            {
                ((GkItemTag)a).MaxJe = value;
            }

            internal static void SetResult(object a, bool value)
            {
                ((GkItemTag)a).Result = value;
            }

            /// <summary>
            /// Casting b to string lets null through as a null ZbBl, while any non-string value
            /// throws InvalidCastException.
            /// </summary>
            internal static void SetZbBl(object a, object b)
            {
                ((GkItemTag)a).ZbBl = (string)b;
            }
        }
    }
}
