/*
 * Abstract base for actions on the equipment summary form. It exposes the form's tree list,
 * selected catalog, selected item, item list and focused node as typed properties, plus check,
 * focus and refresh helpers. Each property returns null when View is null or the object is not of
 * the expected type.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类;
using System.Data.SQLite;

namespace 设备汇总.Actions
{
  public abstract  class SbHzViewAction :DocumentViewExpansionAction<EquipmentSummaryForm>
    {
      public SbHzViewAction(EquipmentSummaryForm view):base(view) { }

      public cxTreeList OperatingTreeList
      {
          get
          {
              if (View == null) { return null; }
              return View.OperatingTreeList as cxTreeList;
          }
      }

      public void CheckTreeList()
       {
           if (this.OperatingTreeList == null)
           {
               // Also raised when View is null, since OperatingTreeList then returns null.
               throw new ArgumentNullException("编辑界面");
           }
       }

      public  bool CheckSelectCatalog()
        {
            // A null catalog or any type other than Fxgc shows a warning dialog and returns false.
            if(SelectCatalog is Fxgc)
            {
                return true;
            }
            SysUtils.ShowCxMsg("警告", "只有分部工程能进行设备用量计算");
            return false;

        }

      public void FocuseThisNode(TreeListNode node)
        {
            // With no tree list this does nothing instead of throwing like CheckTreeList.
            if (this.OperatingTreeList != null)
            {
                this.OperatingTreeList.LocateNode(node);
            }

        }



      #region ===属性

      /// <summary>
      /// 菜单选择中的工程目录
      /// </summary>
      public GcCatalog SelectCatalog
      {
          get
          {
              if (View == null) { return null; }
              return View.SelectCatalog as GcCatalog;
          }
      }

      /// <summary>
      /// 编辑界面的焦点所在界面
      /// </summary>
      public void FocuseThisList()
      {
          // OperatingTreeList is used without a null check, so a tree list must exist;
          // CheckTreeList is the guard that throws first.
          if (!this.OperatingTreeList.HasFocus)
          {
              this.OperatingTreeList.Focus();
          }
      }

      public SbHzItem SelectItem
      {
          get
          {
              if (this.View == null) { return null; }
              return this.View.SelectItem as SbHzItem;
          }
      }

      public SbItemList SbItemList
      {
          get
          {
              if (this.View == null) { return null; }
              return this.View.SbItemList as SbItemList;
          }
      }

      public TreeListNode FocusedNode
      {
          get
          {
              if (View == null) { return null; }
              return View.FocusedNode as TreeListNode;
          }

      }

      public void RefreshData()
      {
          if (View != null) { View.RefreshData(); }
      }
      /// <summary>
      /// 调用选中的视图刷新
      /// </summary>
      public void RefreshActiveExpansionView()
      {
          if (View != null)
          {
              // Passes false, the same argument SbHzBandHelper uses after a value is set.
              View.RefreshActiveExpansionView(false);

          }
      }
      #endregion


    }
}
