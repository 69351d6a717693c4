namespace 材料汇总扩展
{
    using RaldaZa.QD2013;
    using System.IO;
    using System.Net;

    public partial class ClHzFrm : BaseClhzExpansionView, IBaseClhzFormExpansion
    {
        private string GetResponseText(string key, string host, string path)
        {
            // Any null or empty argument returns an empty string without sending a request.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(host) || string.IsNullOrEmpty(path))
            {
                return "";
            }
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(string.Format("http://{0}/{1}?{2}", host, path, key));
            request.Accept = "*/*";
            request.ContentType = string.Format("application/json;charset={0}", key);
            // GetResponse throws a WebException on a failed connection or an error status, so
            // callers see an exception rather than an empty reply.
            return new StreamReader(request.GetResponse().GetResponseStream()).ReadToEnd();
        }

        public override void RefreshData(object obj)
        {
            // A non-string argument arrives here as null.
            this.yJwnr0YJBmd(obj as string);
        }

#if SECOND_COPY
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.jrDnrC27d88 != null)
            {
                this.jrDnrC27d88.Dispose();
            }
            // Base disposal runs last so the base still exists while the component above is
            // released.
            base.Dispose(disposing);
        }
#endif
    }
}
