/*
 * Ties the generic ElementListBandHelper to the detailed-comparison MainForm by fixing its type
 * argument. The constructor only forwards the form to the base, so this class adds no behaviour of
 * its own.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;
using RaldaZa.Shell; 
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.UIBase;
using RaldaZa.Framework.Core;
using RaldaZa.Secure; 
using RaldaZa.Framework.Core.Csv;
using RaldaZa.Secure.SS;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.详细对比;

namespace RaldaZa.QD2013.详细对比.Actions
{
    public class BandHelper : ElementListBandHelper<MainForm>
    {
        public BandHelper(MainForm form)
            : base(form)
        {
        }
    }
}
