/*
 * Carries a token, two name strings, a login flag and a nested JjEntAccount, all settable.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class JjAccount
    {
        public string TokenID { get; set; }

        public string Name { get; set; }

        public string TrueName { get; set; }

        public bool IsLogin { get; set; }

        public JjEntAccount JjEntAccount { get; set; }

    }
}
