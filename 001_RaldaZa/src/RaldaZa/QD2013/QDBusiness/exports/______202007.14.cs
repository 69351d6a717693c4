/*
 * Builds XML export elements for resource rows and for nested fee catalogs. InsertDictValue,
 * InsertNode and InsertDwgc do the writes. The constructor creates the collections that the rest
 * of the class shares. A resource row is written field by field into one element, and some fields
 * are left out or blanked when IsZb is true. Fee catalogs are walked depth-first, so the XML
 * nesting follows the catalog tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Lock;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.UI;
using RaldaZa.QdPlug;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        public 云南导则导出202007()
        {
            // All four shared collections start out empty here.
            KaYrVyoCGsZ = new Hashtable();
            csDzTypeHelper = new CsDzTypeHelper();
            LOerVtGYkuJ = new Dictionary<string, GcgkItem>();
            BtLrVhZV965 = new Dictionary<string, string>();
        }

        #region 一些从QdExportTools 中移来的方法改写

        private void InsertZydmghCosts(XElement result, ZYCL zycl, Dwgc dwgcInfo)
        {
            try
            {
                InsertDictValue(result, "master_id", zycl.Guid);
                InsertDictValue(result, "res_id", zycl.DXGLJID);
                InsertDictValue(result, "res_name", zycl.MC);
                InsertDictValue(result, "res_unit", zycl.DW);
                InsertDictValue(result, "dwdg", zycl.DWDG);
                InsertDictValue(result, "price", zycl.源预算单价);
                // When IsZb is true, the line, jz-line, is_remove, styl and res_name_ext entries
                // are not written at all, while res_unit_ext is still written but as an empty
                // string.
                if (!IsZb)
                    InsertDictValue(result, "dwglline_master_id", zycl.LineID);
                InsertDictValue(result, "ycl_type", GetLbTypeCode(zycl.DwglLbType));
                InsertDictValue(result, "factor_type_name", zycl.SJYS);
                if (!IsZb)
                {
                    InsertDictValue(result, "jzline_master_id", zycl.JZXMMASTERID);
                    InsertDictValue(result, "is_remove", zycl.Sfsc);
                    InsertDictValue(result, "styl", zycl.CalcStyl);
                    InsertDictValue(result, "res_name_ext", MEjRf4JGSSF38qXqfI8t(zycl));
                }
                InsertDictValue(result, "is_edit", zycl.DgCellLock);
                InsertDictValue(result, "res_type", zycl.LB.ToString());
                InsertDictValue(result, "unit_work_day", 0);
                InsertDictValue(result, "res_unit_ext", IsZb ? "" : zycl.GetYllJldwExt());
                InsertDictValue(result, "ycl_type_name", zycl.DwglLbTypeName);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new exception whose message starts with the method
                // name, so the caller can tell which insert failed.
                throw new Exception("InsertZydmghCosts()报错," + ex.Message);
            }
        }

        private void InsertFyOrDwgc(RaldaZa.QD2013.Model.FyList fyTables, XElement result)
        {
            //初始化
            XElement fnode = null;
            // Each catalog gets its own fy_item under the current parent and is filled by
            // InsertDwgc; its child catalogs are then nested inside that new node. An empty list
            // adds nothing, which ends the recursion at leaf catalogs. Example: catalog A with
            // children B and C gives fy_item(A) holding fy_item(B) and fy_item(C).
            foreach (var f in fyTables)
            {
                fnode = InsertNode(result, "fy_item");
                InsertDwgc(fnode, f);
                //递归分部工程
                InsertFyOrDwgc(f.ChildCatalogs, fnode);
            }
        }
        #endregion
    }
}
