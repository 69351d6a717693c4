/*
 * Builds a summary form that lays out one project's data as several tree lists on tab pages whose
 * headers are hidden. A list view switches between those pages. The caller sets CurDwgc and the
 * other plain properties, then calls Init. Init hides the tab strips, walks the catalog from the
 * project, and fills the four tree lists once. Selecting a list view item maps its string Tag to a
 * page and shows that page. Every Load*Tree method follows the same sequence: it detaches the node
 * callbacks, clears and rebuilds the nodes, expands and focuses the first node, and then
 * reattaches the callbacks.
 */
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.DAL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.CommonUI;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
  public partial class 局部汇总窗体 : Form
  {
    /// <summary>
    /// The project that InitCatalogNodes and all four loaders read; it must be set before Init,
    /// because they cast or dereference it without a null check.
    /// </summary>
    public Dwgc CurDwgc
    {
      get
      {
        return GN7TfwiBXaN;
      }
      set
      {
        GN7TfwiBXaN = value;
      }
    }

    public GcCatalog CurCatalog
    {
      get
      {
        return HKuTfXQLimj;
      }
      set
      {
        HKuTfXQLimj = value;
      }
    }

    public Document OldDocument
    {
      get
      {
        return XTATfSF4Ygj;
      }
      set
      {
        XTATfSF4Ygj = value;
      }
    }

    public Document NewDocument
    {
      get
      {
        return e7iTfghTNyQ;
      }
      set
      {
        e7iTfghTNyQ = value;
      }
    }

    public Dwgc NewDwgc
    {
      get
      {
        return jZETfu7ARpR;
      }
      set
      {
        jZETfu7ARpR = value;
      }
    }

    public IDocumentWorkspace WorkSpace
    {
      get
      {
        return Nn2Tf09IRSj;
      }
      set
      {
        Nn2Tf09IRSj = value;
      }
    }

    public 局部汇总窗体()
    {
      // The helper is created before InitializeComponent, so it is already assigned when any code
      // wired up by the designer runs.
      this._clHzHelper = new ClHzHelper();
      InitializeComponent();
    }

    public static void SetListViewSpacing(ListView lst, int x, int y)
    {
      // The last argument packs x into the high 16 bits and y into the low 16 bits; for example, x
      // = 80 and y = 60 gives 80 * 65536 + 60 = 5242940.
      局部汇总窗体.SendMessage(new IntPtr((long) lst.Handle), 4149, 0, x * 65536 + y);
    }

    public void Init()
    {
      // Page 0 is selected first, so the form opens on the same page whatever was selected in the
      // designer.
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.SizeMode = TabSizeMode.Fixed;
      // A fixed item size one pixel high shrinks the tab headers out of sight, so pages change
      // only through code such as ShowPageForItem.
      this.tabControl1.ItemSize = new Size(0, 1);
      this.tabControl2.SizeMode = TabSizeMode.Fixed;
      this.tabControl2.ItemSize = new Size(0, 1);
      this.tabControl3.SizeMode = TabSizeMode.Fixed;
      this.tabControl3.ItemSize = new Size(0, 1);
      // The catalog walk starts from the project, cast to GcCatalog, as the only root.
      this.InitCatalogNodes();
      // Every tree is loaded eagerly with reload true; later selections pass false, which only
      // switches pages.
      this.LoadFbfxTree(true);
      this.LoadDjcsfTree(true);
      this.LoadZjcsfTree(true);
      this.LoadQtxmTree(true);
    }

    private void InitCatalogNodes()
    {
      this.LoopNodes(new List<GcCatalog>()
      {
        (GcCatalog) this.CurDwgc
      });
    }

    /// <summary>
    /// Paints the focused item in the system highlight colours and scrolls it into view, so it
    /// stays visibly marked even when the list's own selection drawing does not show it; errors
    /// appear in a message box.
    /// </summary>
    private void OnListViewKeepHighlight(object sender, EventArgs e)
    {
      try
      {
        if (this.listView1.FocusedItem != null)
        {
          this.listView1.FocusedItem.ForeColor = SystemColors.HighlightText;
          this.listView1.FocusedItem.BackColor = SystemColors.Highlight;
          this.listView1.EnsureVisible(this.listView1.FocusedItem.Index);
        }
      }
      catch (Exception ex)
      {
        MsgBox.ShowException(ex.Message);
      }
    }

    /// <summary>
    /// Every item except the focused one is deselected, which keeps at most one item selected.
    /// After that, the item from the event takes the highlight colours if it is selected, else the
    /// list's own, and the page for the focused item is opened.
    /// </summary>
    private void OnListViewItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      try
      {
        foreach (ListViewItem listViewItem in this.listView1.Items)
        {
          if (listViewItem == this.listView1.FocusedItem)
            continue;
          listViewItem.Selected = false;
        }
        e.Item.BackColor = e.IsSelected ? SystemColors.Highlight : this.listView1.BackColor;
        e.Item.ForeColor = e.IsSelected ? SystemColors.HighlightText : this.listView1.ForeColor;
        if (this.listView1.FocusedItem != null)
        {
          this.listView1.FocusedItem.Selected = true;
          // Passing false only switches the visible page; the Load*Tree methods return at once, so
          // nothing is rebuilt on each selection.
          this.ShowPageForItem(this.listView1.FocusedItem, false);
        }
      }
      catch (Exception ex)
      {
        MsgBox.ShowException(ex.Message);
      }
    }

    private void ShowPageForItem(ListViewItem item, bool reload = false)
    {
      // A null item, or one whose Tag is not a non-empty string, shows nothing; a Tag that matches
      // none of the six keys also leaves the pages unchanged.
      if (item == null)
        return;
      string key = item.Tag as string;
      if (string.IsNullOrEmpty(key))
        return;
      if (key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248006))
      {
        // The first four keys select pages on tabControl2, and the last two select pages on
        // tabControl3.
        this.tabControl2.SelectedTab = this.tabPage3;
        this.LoadFbfxTree(reload);
      }
      else if (key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339618))
      {
        this.tabControl2.SelectedTab = this.tabPage4;
        this.LoadDjcsfTree(reload);
      }
      else if (key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339636))
      {
        this.tabControl2.SelectedTab = this.tabPage5;
        this.LoadZjcsfTree(reload);
      }
      else if (key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250676))
      {
        this.tabControl2.SelectedTab = this.tabPage6;
        this.LoadQtxmTree(reload);
      }
      else if (key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339658))
      {
        this.tabControl3.SelectedTab = this.tabPage7;
        this.CreateTreeNodes(reload);
      }
      else if (key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293818))
      {
        this.tabControl3.SelectedTab = this.tabPage8;
        this.CreateCLJTreeNodes(reload);
      }
    }

    private void LoadFbfxTree(bool reload)
    {
      // With reload false the tree keeps its current nodes, which is how selection changes avoid
      // rebuilding.
      if (!reload)
        return;
      this.tlFbfx.BeginUpdate();
      try
      {
        // The callbacks stay detached while nodes are cleared and rebuilt, and they are reattached
        // only after the tree is complete.
        this.tlFbfx.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlFbfx.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlFbfx.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        this.tlFbfx.ClearNodes();
        this.tlFbfx.RefreshDataSource();
        // Building starts at the root (no parent) with the current project as the only top-level
        // entry.
        this.AddNodes(null, new List<GcCatalog>()
        {
          (GcCatalog) this.CurDwgc
        });
        // An empty project leaves no nodes, so expanding and focusing are skipped.
        if (this.tlFbfx.Nodes.Count > 0)
        {
          TreeListNode firstNode = this.tlFbfx.Nodes[0];
          if (firstNode != null)
          {
            this.tlFbfx.SetNodeExpanded(firstNode);
            this.tlFbfx.FocusedNode = firstNode;
          }
        }
        this.tlFbfx.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForXm);
        this.tlFbfx.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForXm);
        // The indicator column shows numbers from GetFbfxNumber, which this tree shares with
        // tlDjcsf.
        this.tlFbfx.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.GetFbfxNumber);
      }
      catch
      {
      }
      finally
      {
        // EndUpdate sits in finally to pair with BeginUpdate, so the control leaves update mode
        // even when the build throws; the exception itself is swallowed by the empty catch.
        this.tlFbfx.EndUpdate();
      }
    }

    private void LoadDjcsfTree(bool reload)
    {
      if (!reload)
        return;
      this.tlDjcsf.BeginUpdate();
      try
      {
        this.tlDjcsf.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlDjcsf.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlDjcsf.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        this.tlDjcsf.ClearNodes();
        this.tlDjcsf.RefreshDataSource();
        // The only root is the project's CsItems list; the extra true argument selects the
        // AddNodes overload for XmList items.
        this.AddNodes(null, new List<XmList>()
        {
          this.CurDwgc.CsItems
        }, true);
        if (this.tlDjcsf.Nodes.Count > 0)
        {
          TreeListNode firstNode = this.tlDjcsf.Nodes[0];
          if (firstNode != null)
          {
            this.tlDjcsf.SetNodeExpanded(firstNode);
            this.tlDjcsf.FocusedNode = firstNode;
          }
        }
        // The same item value handlers as tlFbfx are used, because both trees hold items rather
        // than fee rows.
        this.tlDjcsf.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForXm);
        this.tlDjcsf.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForXm);
        this.tlDjcsf.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.GetFbfxNumber);
      }
      catch
      {
      }
      finally
      {
        this.tlDjcsf.EndUpdate();
      }
    }

    private void LoadZjcsfTree(bool reload)
    {
      if (!reload)
        return;
      this.tlZjcsf.BeginUpdate();
      try
      {
        this.tlZjcsf.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlZjcsf.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlZjcsf.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        this.tlZjcsf.ClearNodes();
        this.tlZjcsf.RefreshDataSource();
        // The only root is the fee table returned by FyCs(), which AddNodes_Fy expands into nodes.
        this.AddNodes_Fy(null, new List<FyTable>()
        {
          this.CurDwgc.FyTables.FyCs()
        });
        if (this.tlZjcsf.Nodes.Count > 0)
        {
          TreeListNode firstNode = this.tlZjcsf.Nodes[0];
          if (firstNode != null)
          {
            this.tlZjcsf.SetNodeExpanded(firstNode);
            this.tlZjcsf.FocusedNode = firstNode;
          }
        }
        // Fee-row trees use the Fy value handlers and GetFyNumber in place of the item versions.
        this.tlZjcsf.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForFy);
        this.tlZjcsf.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForFy);
        this.tlZjcsf.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.GetFyNumber);
      }
      catch
      {
      }
      finally
      {
        this.tlZjcsf.EndUpdate();
      }
    }

    private void LoadQtxmTree(bool reload)
    {
      if (!reload)
        return;
      this.tlQtxm.BeginUpdate();
      try
      {
        this.tlQtxm.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlQtxm.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlQtxm.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        this.tlQtxm.ClearNodes();
        this.tlQtxm.RefreshDataSource();
        // The only root is the table returned by Qtf(), which is built by AddNodes_Qtxm; the value
        // and indicator handlers are the same as those of tlZjcsf.
        this.AddNodes_Qtxm(null, new List<FyTable>()
        {
          this.CurDwgc.FyTables.Qtf()
        });
        if (this.tlQtxm.Nodes.Count > 0)
        {
          TreeListNode firstNode = this.tlQtxm.Nodes[0];
          if (firstNode != null)
          {
            this.tlQtxm.SetNodeExpanded(firstNode);
            this.tlQtxm.FocusedNode = firstNode;
          }
        }
        this.tlQtxm.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForFy);
        this.tlQtxm.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForFy);
        this.tlQtxm.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.GetFyNumber);
      }
      catch
      {
      }
      finally
      {
        // As in the other loaders, EndUpdate always runs, whether the rebuild finishes or throws.
        this.tlQtxm.EndUpdate();
      }
    }
  }
}
