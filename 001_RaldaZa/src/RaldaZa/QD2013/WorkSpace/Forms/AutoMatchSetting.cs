/*
 * Holds four boolean options, each a private field read and written through a same-named public
 * property with no checks. The constructor sets all four to true and then passes the instance to
 * another method, so a new instance starts with every option on.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.调差;
using YGNameType = System.String;
using YGValueType = System.Decimal;
using TM = System.String;
using QdBool = System.Boolean;
using LenType = System.Int32;
using TextType = System.String;
using DateType = System.DateTime;
using ListType = System.Collections.IList;
using ArrayType = System.Array;
using Coord = System.Collections.Hashtable;
using Var = System.Object;
using Int = System.Int32;
using Double = System.Double;
using String = System.String;
using Object = System.Object;
using Button = System.Object;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model.验工.项目;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit;
using YgItemFrom = System.Int32;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class AutoMatchSetting
    {
        /// <summary>
        /// The false initializer is overwritten by the constructor, so a freshly built instance
        /// still reports true.
        /// </summary>
        private bool rootIsQD9Code = false;

        public bool IsQd9Code
        {
            get { return rootIsQD9Code; }
            set { rootIsQD9Code = value; }
        }

        private bool rootChkMC;

        public bool ChkMC
        {
            get { return rootChkMC; }
            set { rootChkMC = value; }
        }

        private bool rootChkXMTZ;

        public bool ChkXMTZ
        {
            get { return rootChkXMTZ; }
            set { rootChkXMTZ = value; }
        }

        private bool rootChkDW;

        public bool ChkDW
        {
            get { return rootChkDW; }
            set { rootChkDW = value; }
        }

        public AutoMatchSetting()
        {
            // All four flags are set before the call below, so that call receives the instance
            // with its defaults already in place.
            rootIsQD9Code = true;
            rootChkMC = true;
            rootChkXMTZ = true;
            rootChkDW = true;
            jF07C8XEcOgMD5eVW2jA(this);
        }
    }
}
