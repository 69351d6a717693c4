/*
 * Static helpers for code that holds model objects only as object. Each helper casts its argument
 * to one model type and then does one thing: reads Sd_Sl or SL, writes YG_BL_DqSl or YG_BL_Sl, or
 * forwards to SetCalced.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using NPOI.HSSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Web;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model.验工.项目;
using QdBool = System.Boolean;
using LenType = System.Int32;
using TextType = System.String;
using DateType = System.DateTime;
using ListType = System.Collections.IList;
using ArrayType = System.Array;
using Var = System.Object;
using Int = System.Int32;
using Double = System.Double;
using String = System.String;
using Object = System.Object;
using Button = System.Object;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        private sealed partial class cke
        {
            /// <summary>
            /// The cast to XmYgPeriod throws InvalidCastException for any other type, and a null
            /// argument ends in NullReferenceException. Every helper here fails the same way
            /// against its own target type.
            /// </summary>
            internal static double GetSdSl(object a)
            {
                return ((RaldaZa.QD2013.Model.验工.项目.XmYgPeriod)a).Sd_Sl;
            }

            internal static void SetYgBlDqSl(object a, double b)
            {
                ((RaldaZa.QD2013.Model.验工.调差.TcYgPeriod)a).YG_BL_DqSl = b;
            }

            internal static double GetSl(object a)
            {
                return ((RaldaZa.QD2013.Model.XmItem)a).SL;
            }

            internal static void SetYgBlSl(object a, double b)
            {
                ((RaldaZa.QD2013.Model.验工.调差.TcYgPeriod)a).YG_BL_Sl = b;
            }

            /// <summary>
            /// Both flags go straight to Element.SetCalced in the same order, so the effect depends
            /// entirely on that method.
            /// </summary>
            internal static void SetCalced(object a, bool b, bool c)
            {
                ((RaldaZa.QD2013.Model.Element)a).SetCalced(b, c);
            }
        }
    }
}
