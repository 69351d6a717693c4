/*
 * Handles value edits on equipment summary rows in the form's element list. When CC is empty or CC
 * itself changes, other fields are flagged to change. Area and count edits are written into the
 * item. After a value is set, the form's active expansion view is redrawn.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 设备汇总.Actions
{
  public   class SbHzBandHelper:ElementListBandHelper<EquipmentSummaryForm>
    {
      public SbHzBandHelper(EquipmentSummaryForm view)
          : base(view) 
      { 
      
      }

      public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
      {
          SbHzItem item = (SbHzItem)e.Element;
          if (((ClItem)e.Element).CC == string.Empty)
          {
              e.ChangeOther = true;
              return true;
          }
          if (e.FieldName == ClItem.FiledName_CC)
          {
              e.ChangeOther = true;
              return true;
          }
          // Edits to fields other than area and count return true without touching the item or
          // setting ChangeOther.
          if (e.FieldName != SbHzItem.FiledName_Area && e.FieldName != SbHzItem.FiledName_Count)
          {
              return true;
          }
          item.SetPropertyValue(e.FieldName, e.Value);
          item.UpdateValue(e.FieldName, e.Value);
          e.ChangeOther = true;
          return true;
      }

      public override void DoAfterSeValue(Element element, string fieldname)
      {
          this.View.RefreshActiveExpansionView(false);
      }

    }
}
