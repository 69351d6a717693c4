/*
 * Sets a node's catalog template ration from the first two characters of a code, and turns Base64
 * text into a UTF-8 string. Neither method reads or writes fields.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.FileType;

namespace l7llKUPrU8CrTWByRs8
{
    internal partial class xpactdPZlcuEa5TwJlk : FjDzTranf, IFjDzTranf
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCodeCategory(Fxgc node, string code, bool flag)
        {
            string prefix = string.Empty;
            // Null, empty and one-character codes leave the node unchanged, since no two-character
            // prefix can be taken.
            if (IsNullOrEmptyString(code))
            {
                return;
            }
            if (GetStringLength(code) < 2)
            {
                return;
            }
            // Only the first two characters choose the category, so codes sharing a matching
            // prefix get the same ration.
            prefix = (string) SubstringOf(code, 0, 2);
            // Branches are tested in order and at most one applies; a prefix matching none changes
            // nothing.
            if (StringEquals(prefix, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167996)))
            {
                SetTemplateRation(GetCatalogInfo(node), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254358));
            }
            else if (StringEquals(prefix, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168012)))
            {
                SetTemplateRation(GetCatalogInfo(node), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254398));
            }
            else if (StringEquals(prefix, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168020)))
            {
                SetTemplateRation(GetCatalogInfo(node), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254410));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DecodeText(string text)
        {
            // The Base64 text becomes raw bytes, which are then read as UTF-8 to give the result.
            byte[] bytes = (byte[]) DecodeBase64(text);
            return (string) DecodeBytes(GetUtf8Encoding(), bytes);
        }
    }
}
