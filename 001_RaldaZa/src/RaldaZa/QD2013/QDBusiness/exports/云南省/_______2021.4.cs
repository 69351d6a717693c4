/*
 * Fills an XML project element with attributes from GetProjectId, GetProjectName and
 * GetProjectAmount plus the caller's counter, then appends child elements that WriteSubProject
 * fills. A null or empty Dxgc still yields one child written with no data.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteProjectNode(XElement Node, Dxgc dxgc = null, int counter = 0)
        {
            XElement nodeDwgc;
            // A null node makes the call a no-op, so callers need not check it first.
            if (Node == null)
            {
                return;
            }
            try
            {
                SetNumberAttribute(Node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285440), (dxgc != null) ? GetProjectId(dxgc) : 0L);
                SetTextAttribute(Node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (dxgc == null) ? "" : GetProjectName(dxgc));
                // The amount is zero when there is no Dxgc or IsZb is set; otherwise it passes
                // through RoundAmount.
                SetNumberAttribute(Node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), dxgc == null ? 0d : (IsZb ? 0d : RoundAmount(GetProjectAmount(dxgc))));
                SetIntAttribute(Node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), counter);
                // With no catalogs, no project items and an empty first list, one child is still
                // written, with a null source and counter 0.
                if ((dxgc == null) || ((GetCount(dxgc.Catalogs) == 0) && (GetProjectItemCount(dxgc) == 0) && (GetListCount(GetFirstList(dxgc)) == 0)))
                {
                    nodeDwgc = AddChildElement(Node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272088));
                    WriteSubProject(nodeDwgc, null, 0);
                }
                else if ((dxgc == null) || (GetListCount(GetSecondList(dxgc)) <= 0))
                {
                    // Children are numbered from 1, so three catalogs get counters 1, 2 and 3.
                    int counter2 = 1;
                    foreach (Dwgc item in dxgc.Catalogs)
                    {
                        nodeDwgc = AddChildElement(Node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272088));
                        WriteSubProject(nodeDwgc, item, counter2);
                        counter2++;
                    }
                }
            }
            catch (Exception ex)
            {
                // The new exception carries only a prefix and the original message, not the
                // original exception object.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285482) + ex.Message);
            }
        }
    }
}
