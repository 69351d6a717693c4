/*
 * Builds part of an XML export. The constructor sets up fresh collection fields. The cover writer
 * copies project values from a ZYCL object onto a cover element as attributes. The fee writer
 * turns a nested fee list into a matching tree of child elements. Both writers only add to the
 * XElement they are given, so the caller creates and owns those elements.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Lock;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.exports;
using RaldaZa.QD2013.QDBusiness.exports.云南省;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDInterfaces;
using RaldaZa.QD2013.QDCommon.Extensions;
using rRichTextBox.Enums;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;


namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        public 云南_电子标_2021()
        {
            // Called first; the four collection fields are assigned after it, so each new object
            // starts with its own empty tables.
            Fxpyk4JBap9bwmHAJVYe();
            ndHT880hZft = new System.Collections.Hashtable();
            csDzTypeHelper = new CsDzTypeHelper();
            UgDT8sgjh3j = new Dictionary<string, GcgkItem>();
            YYlT8Sag45m = new Dictionary<string, string>();
        }

        private void 写封面信息(XElement 元素_封面, ZYCL zycl, Dwgc dwgc)
        {
            try
            {
                AddAmountAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286372), YnJxsAJiaUIZJJkfvNTw(zycl)); //工程名称
                AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), (string)JkirYaJBZ9rHtle6lFbM(zycl)); //编制单位
                AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string)Nvi7X6JiXylQlyhZ12yL(zycl));//合同价小写
                AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508), (string)nHCwEUJitCGgGFcqnd08(zycl));//招标人编制
                AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), (string)RLp4tjJiUe64duUBNswy(zycl));//审查单位 
                AddAmountAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), C5ARBHJBAjPS5NduaRq5(zycl)); //合同价大写

                // When IsZb is true the date attribute is left out, and the same flag later skips
                // four more attributes, so the cover carries fewer attributes in that mode.
                if (!IsZb)
                {
                    AddAmountAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269520), mD5AWrJi9uwmH8DQrTtN(zycl));//编制日期
                }

                // The area text passes through GE8rUAWZrE2 before being written as an integer
                // attribute.
                AddIntAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), GE8rUAWZrE2((string)Ej6i7QJiBtvcItSgS4Tl(zycl)));//所在地区
                AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (string)mioq2mJBnQjx3RhbabHh(zycl));//项目编码

                if (!IsZb)
                {
                    AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269480), (string)ylQiW0JBhvWBOKReT4YG(zycl)); //建设单位
                    AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269494), (string)cpa61BJByfuKa8faWKWE(zycl)); //执业印章
                    AdfrUVlk7lE(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270208), SlTHv9JBskZCFVc7W1MK(zycl));
                    AddAmountAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), YQGku8Jin8dJhMvH8HjK(zycl));//工期
                }

                AddIntAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), JadK0QJiI1L484ch45VP(zycl));//造价咨询人（单位资质印章）
                AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269468), QNSySoJBQDRaJf0bCBN3(zycl).ToString()); //执业编号
                // Written as the constant 0 whatever zycl holds.
                AddIntAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289950), 0);//合同价小写

                // Added only when Format contains this marker; otherwise the attribute is absent
                // rather than empty.
                if (Format.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304764)))
                {
                    AddAttribute(元素_封面, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289962), (string)F8Ewj6JBLVXurkqomV88(zycl));//甲方（名称和印章）  
                }
            }
            catch (Exception ex)
            {
                // Any failure while writing the cover is rethrown as a plain Exception whose
                // message is a fixed prefix plus the original message.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(290006) + ex.Message);
            }

        }




        /// <summary>
        /// Works depth-first: each item gets its own child element under xEl, its values are
        /// written onto it, and then its sub-list is written beneath that element, so the XML
        /// nesting mirrors the fee hierarchy. Recursion stops at a sub-list with no items; items
        /// nested three levels deep yield elements three levels deep.
        /// </summary>
        private void 写费用项(FyList l_GcKeyValue, XElement xEl)
        {
            foreach (FyItem kv in l_GcKeyValue)
            {
                XElement xEl_Key = AddElement(xEl, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269260));
                EELrzfyVo58(xEl_Key, kv);
                // The child list is cast to FyList, and the new element becomes the parent for the
                // next level.
                写费用项((FyList)gL3137JnYbcAbFagVXRB(kv), xEl_Key);
            }
        }
    }
}
