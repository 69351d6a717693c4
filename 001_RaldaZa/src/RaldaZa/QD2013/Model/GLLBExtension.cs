/*
 * Maps each GLLB association state to its display label through an extension method called on the
 * enum value.
 */
namespace RaldaZa.QD2013.Model
{
    public static class GLLBExtension
    {
        public static string GetGCLBText(this GLLB gLLB)
        {
            // Starts empty, so any GLLB value without a case below also returns an empty string.
            string str = string.Empty;
            switch (gLLB)
            {
                case GLLB.None:
                    return "";

                case GLLB.NotAssociate:
                    str = "未关联";
                    break;
                case GLLB.AssociateNumber:
                    str = "已关联（数量）";
                    break;
                case GLLB.AllAssociate:
                    str = "已关联（全部）";
                    break;
                case GLLB.AssociatePrice:
                    str = "已关联（价格）";
                    break;
            }
            return str;
        }
    }
}
