/*
 * Writes parts of an export XML tree. Each private method takes an XElement and one model item (a
 * FyItem, XmItem or ClHzItem) and emits a fixed sequence of fields through 添加结点. Each field name
 * is fetched from HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90 by a numeric id, and the
 * call order sets the order of the output fields. Some fields get constant zeros, empty strings or
 * false instead of item data. 分部信息 walks SubItems recursively, and the two ClHzItem writers turn
 * any failure into one new exception with a looked-up message.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public 云南导则导出()
        {
            // Each construction assigns a new, empty string-keyed dictionary, so entries from an
            // earlier instance are not carried over.
            r5crNNIhTr7 = new Dictionary<string, GcgkItem>();
        }

        /// <summary>
        /// 工程概况
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="f"></param>
        private void 工程概况(XElement nd, Model.FyItem f)
        {
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), f.MingCheng);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), f.DanWei);
            // This field is written as an empty string whatever f holds.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508), "");
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), f.BianMa);
            // Convert.ToDecimal turns JiShu into a decimal, and this method does not catch a
            // conversion failure, so it reaches the caller.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269534), Convert.ToDecimal(f.JiShu));
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300512), f.FeiLv);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), f.DanJia);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), f.HeJia);
            // Every row written here gets the constant 8 under id 268796. 措施项目 and 材料项 fill the
            // same id from a lookup of LeiBie instead.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 8);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), f.BeiZhu);
        }

        /// <summary>
        /// 其他项目费
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="fy"></param>
        private void 其他项目费(XElement nd, Model.FyItem fy)
        {
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), fy.MingCheng);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), fy.DanWei);
            // This field is written empty. The fee amount comes from FeiYong on the next line.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998), "");
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), fy.FeiYong);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), fy.BeiZhu);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), fy.XuHao);
        }

        /// <summary>
        /// 措施项目
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="xm"></param>
        private void 措施项目(XElement nd, Model.XmItem xm)
        {
            // Every measure item starts with a constant 0 under id 289330.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289330), 0);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), xm.MingCheng);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), xm.DanWei);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), xm.BianMa);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), xm.DanJia);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), xm.ShuLiang);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), xm.HeJia);
            // The code under id 268796 is worked out from LeiBie by 项目类型代码, not copied from the
            // item.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 项目类型代码(xm.LeiBie));
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), xm.BeiZhu);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), xm.XuHao);
        }

        /// <summary>
        /// 规费税金
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="fy"></param>
        private void 规费税金(XElement nd, Model.FyItem fy)
        {
            // The node opens with a constant 0 and ends with a constant 0 and two empty strings,
            // so its field count does not depend on fy.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288760), 0);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), fy.MingCheng);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), fy.JiSuanDanWei);
            // TiaoZhengXiShu goes under id 4478 here. 分部信息 writes the same property under id
            // 269132.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), fy.TiaoZhengXiShu);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), fy.ZongJia);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), fy.HeJia);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), fy.XuHao);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), fy.BeiZhu);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167946), 0);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998), "");
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269248), "");
        }

        /// <summary>
        /// 分部信息
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="isUp">是否有上级</param>
        /// <param name="fy">如无上级，则为null。否则此参数表示上级对象</param>
        private void 分部信息(XElement nd, bool isUp, Model.FyItem fy=null)
        {
            // isUp chooses which of two marker fields, id 289674 or 289706, opens the node. Both
            // hold 0.
            if (isUp)
            {
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289674), 0);
            }
            else
            {
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289706), 0);
            }
            // When fy is null, the name and unit are written empty and the sequence number as 0.
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), fy == null ? "" : fy.MingCheng);
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), fy == null ? "" : fy.JiSuanDanWei);
            // The five fields in this block are skipped entirely when fy is null, so a node
            // without a parent item has fewer children.
            if (fy != null)
            {
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269172), fy.JiSuanJiChu);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), fy.TiaoZhengXiShu);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), fy.ZongJia);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), fy.HeJia);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), fy.BeiZhu);
            }
            添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), fy == null ? 0 : fy.XuHao);

            // The method recurses only when there is an upper level and fy is set. In that case
            // SubItems must not be null, or the foreach throws.
            if (fy != null && isUp)
            {
                foreach (var item in fy.SubItems)
                {
                    // Each sub-item gets its own new child node, made by 添加子结点 under id 286138,
                    // and isUp stays true, so the whole SubItems tree is written depth-first. For
                    // example, a fy with two sub-items that each have one sub-item gives two
                    // children under nd, each holding one nested child.
                    分部信息(添加子结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286138)), isUp, item);
                }
            }
        }

        /// <summary>
        /// 材料项
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="clhz"></param>
        private void 材料项(XElement nd, ClHzItem clhz)
        {
            string text;
            try
            {
                // The first field is the hash code of MingCheng, so equal names give equal values
                // within a run. A null MingCheng throws here, and the catch below replaces that
                // error.
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270830), clhz.MingCheng.GetHashCode());
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), clhz.MingCheng);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), clhz.DanWei);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508), clhz.GuiGe);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), clhz.BianMa);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), clhz.ShuLiang);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), clhz.DanJia);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), clhz.HeJia);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 材料类型代码(clhz.LeiBie));
                // These three fields are always 0 for material rows.
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289900), 0);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289930), 0);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268654), 0);
                // PinPai is inserted into a format string looked up by id 300546. The result is
                // put in front of BeiZhu, and both go into the note field.
                text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300546), clhz.PinPai);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), text + clhz.BeiZhu);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287642), "");
                // The last field is always false.
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270268), false);
            }
            catch
            {
                // Any exception from the block is replaced by a new Exception whose message is
                // looked up by id 289818. The original exception is not attached as the inner
                // exception.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289818));
            }
        }

        /// <summary>  
        /// 清单项
        /// </summary>  
        /// <param name="nd"></param>  
        /// <param name="clhz"></param>
        private void 清单项(XElement nd, ClHzItem clhz)
        {
            try
            {
                // MingCheng is written twice, under id 286372 and id 165450.
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286372), clhz.MingCheng);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), clhz.MingCheng);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), clhz.DanWei);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508), clhz.GuiGe);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), clhz.BianMa);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), clhz.ShuLiang);
                // This field is always 0 for bill items.
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269520), 0);
                // LeiBie is compared with three looked-up strings in turn, using ordinary
                // case-sensitive string equality. A match gives 1, 2 or 3, and any other value,
                // including null, gives 0.
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796),
                    clhz.LeiBie == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502) ? 1 :
                    clhz.LeiBie == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434) ? 2 :
                    clhz.LeiBie == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174358) ? 3 : 0);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), clhz.BeiZhu);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), clhz.XuHao);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270208), false);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269480), 0);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269494), 0);
                添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), 0);
                // The two extra zero fields are added only when JjGfDate is exactly 2013. For any
                // other value the node ends after the three zeros above.
                if (JjGfDate == 2013)
                {
                    添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269468), 0);
                    添加结点(nd, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289950), 0);
                }
            }
            catch
            {
                // As in 材料项, any failure in the block becomes a new Exception, here with the
                // message at id 290006, and the original error is dropped.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(290006));
            }
        }
    }
}
