/*
 * Classifies HLItem entries by code-set membership and orders SjHsMaterial pairs by key, using
 * reformatted material codes when both keys parse.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
        private bool 检查材料类别是否为材料(HLItem a)
        {
            return materialHlBhs.Contains(a.BH);
        }

        private bool 检查材料类别是否为设备(HLItem a)
        {
            // Unlike the material check, this tests YSjhsHlItemBH rather than BH against the same
            // set.
            return materialHlBhs.Contains(a.YSjhsHlItemBH);
        }

        private bool 检查材料类别是否为其他(HLItem a)
        {
            return machineHlBhs.Contains(a.BH);
        }

        private int 比较换算材料(SjHsMaterial a, SjHsMaterial b)
        {
            string keyA = (string)WGvHA5TxWiYPUohKieLj(a);
            string keyB = (string)WGvHA5TxWiYPUohKieLj(b);
            string parsedA = "";
            string parsedB = "";
            // Both keys must parse; otherwise both raw keys are compared, so a pair is never
            // compared in mixed forms.
            if (TryFormatMaterialCode(keyA, ref parsedA) && TryFormatMaterialCode(keyB, ref parsedB))
            {
                keyA = parsedA;
                keyB = parsedB;
            }
            return ac2f1dTAsP53Cr6nU5eU(keyA, keyB);
        }
    }
}
