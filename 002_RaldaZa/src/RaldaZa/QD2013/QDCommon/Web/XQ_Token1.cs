/*
 * Plain data holder for a token response, with five string properties and one int, expires_in; it
 * has no logic or validation of its own.
 */
using RaldaZa.QD2013.Common;
using System.Runtime.Serialization.Json;

namespace RaldaZa.QD2013.QDCommon.Web
{
    public class XQ_Token1
    {
        public string id_token { get; set; }
        /// <summary>
        /// usertoken
        /// </summary>
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string refresh_token { get; set; }
        public string scope { get; set; }
    }
}
