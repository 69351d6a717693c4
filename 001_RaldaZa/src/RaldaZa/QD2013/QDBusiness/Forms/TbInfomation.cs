/*
 * Holds three string values as a form element through plain get/set properties with no checks, so
 * null or empty values pass through unchanged. Each constructor hands the new instance to the
 * inherited AddInstance before any property can be set.
 */
using System;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.Forms
{
    public class TbInfomation : Element
    {
        //变量定义...
        private string m_MC;
        private string m_Bl;
        private string m_Value;
        /// <summary>
        /// 页表名称
        /// </summary>
        public string Mc
        {
            get
            {
                return m_MC;
            }
            set
            {
                m_MC = value;
            }
        }

        public string Bl
        {
            get
            {
                return m_Bl;
            }
            set
            {
                m_Bl = value;
            }
        }

        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        public TbInfomation()
        {
            this.AddInstance(this);
        }
        /// <summary>
        /// Registers the instance the same way, but also passes the owner object to AddInstance.
        /// </summary>
        public TbInfomation(Object owner)
        {
            this.AddInstance(this, owner);
        }
    }
}
