/*
 * Declares a nested value type on the workspace form whose field order and types match the Win32
 * COPYDATASTRUCT layout, so it can cross into native code.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using FastReport;
using NPOI.POIFS.FileSystem;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
    {
        /// <summary>
        /// Structs default to sequential layout, so reordering these fields would change the native
        /// memory layout.
        /// </summary>
        public struct Copydatastruct
        {
            public IntPtr DwData;
            public int CbData;
            /// <summary>
            /// LPStr marshals the string as a pointer to a null-terminated ANSI character buffer
            /// rather than a managed reference.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string LpData;
        }
    }
}
