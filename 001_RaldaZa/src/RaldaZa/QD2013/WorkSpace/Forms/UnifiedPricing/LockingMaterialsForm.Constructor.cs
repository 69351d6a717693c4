/*
 * Creates the form and builds its docked, multi-select material tree through the designer setup.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    public partial class LockingMaterialsForm : Form
    {
        public LockingMaterialsForm()
        {
            // Creates every tree column, so nothing may touch them before this call.
            InitializeComponent();
        }
    }
}
