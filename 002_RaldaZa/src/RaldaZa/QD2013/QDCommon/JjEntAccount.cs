/*
 * Holds five settable strings; no code here checks, links or refreshes any of them.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class JjEntAccount
    {
        public string OrgId { get; set; }

        public string UserId { get; set; }

        public string JwtToken { get; set; }

        public string UserPath { get; set; }

        public string RefreshToken { get; set; }
    }
}
