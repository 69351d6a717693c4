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

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
  public partial class 局部汇总窗体 : Form
  {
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

#if SECOND_COPY
    /// <summary>
    /// Helper creation comes before component setup, so anything the designer code wires up can
    /// already reach the helper.
    /// </summary>
    public 局部汇总窗体()
    {
      this.ahRTfPHlcVK = new ClHzHelper();
      xpNTfnZFgh4();
    }
#endif

    public static void SetListViewSpacing(ListView lst, int x, int y)
    {
      // Message 4149 is sent with the item spacing packed into one value: x in the high 16 bits, y
      // in the low 16. For example, x = 80 and y = 60 give 80 * 65536 + 60 = 5242940. Values above
      // 65535 would spill into the other half.
      局部汇总窗体.SendMessage(new IntPtr((long) lst.Handle), 4149, 0, x * 65536 + y);
    }

    /// <summary>
    /// All four trees are loaded here with reload set to true. After this, choosing an entry only
    /// switches pages and passes false, so the trees keep what was built here.
    /// </summary>
    public void Init()
    {
      L1dppEMTwhTWIWYfrkL4(this.yLFTfpEIIUm, 0);
      JHb2f7MTVyxT82HLaGc9(this.yLFTfpEIIUm, TabSizeMode.Fixed);
      // Fixed tab sizing with a 0-by-1 item size shrinks the tab headers to almost nothing, so
      // pages change only through code and not by clicking a tab.
      r1XMC5MTRDi8mtECCxRc(this.yLFTfpEIIUm, new Size(0, 1));
      JHb2f7MTVyxT82HLaGc9(this.kA3TfjoSZ97, TabSizeMode.Fixed);
      r1XMC5MTRDi8mtECCxRc(this.kA3TfjoSZ97, new Size(0, 1));
      JHb2f7MTVyxT82HLaGc9(this.VdgTvluZoLK, TabSizeMode.Fixed);
      r1XMC5MTRDi8mtECCxRc(this.VdgTvluZoLK, new Size(0, 1));
      this.InitCatalogNodes();
      this.LoadFbfxTree(true);
      this.LoadDjcsfTree(true);
      this.LoadZjcsfTree(true);
      this.LoadQtxmTree(true);
    }

    /// <summary>
    /// The walk starts from a one-element list that holds the current project, cast to GcCatalog.
    /// The delegate is set up before it is called, so the nested walker can call itself through
    /// LoopNodes.
    /// </summary>
    private void InitCatalogNodes()
    {
      局部汇总窗体.bmv looper = new 局部汇总窗体.bmv();
      looper.LoopNodes = (Action<IList>) null;
      looper.LoopNodes = new Action<IList>(looper.llh);
      looper.LoopNodes((IList) new List<GcCatalog>()
      {
        (GcCatalog) this.CurDwgc
      });
    }

    /// <summary>
    /// When the list loses focus, the focused item gets its highlight colours painted by hand and
    /// the list is scrolled to it, so the choice stays visible.
    /// </summary>
    private void OnListViewKeepHighlight(object sender, EventArgs e)
    {
      try
      {
        if (hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5) != null)
        {
          VS4173MT3Uk6aydAcrkd(hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5), spX5h0MTPI5YMy55Hcdt());
          Iema8GMTFVQW2VnS8Wuf(hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5), K7JimhMTllpVaFMIGfaC());
          vLIpS3MTHKGyMpC1hJmR(r2VIVOMT8jvxqeS1bQfD(this.DbtTfmVeLx5), kgjPq4MT1Ar2JZsdYJcd(hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5)));
        }
      }
      catch (Exception ex)
      {
        cUqtr3MTmGpQg57hgP0Q(ohaNBOMTYGnFuabZsxba(ex));
      }
    }

    /// <summary>
    /// Every item except the focused one is deselected, which keeps at most one item selected.
    /// After that, the item from the event is recoloured and the page for the focused item is
    /// opened.
    /// </summary>
    private void OnListViewItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      try
      {
        IEnumerator enumerator = (IEnumerator) X81VSAMTzm3j25dHW39K(BQiqD1MTNGW1WIbuWKso(this.DbtTfmVeLx5));
        try
        {
          while (RlOyX7MW7BEbJ17PbJgp(enumerator))
          {
            ListViewItem listViewItem = (ListViewItem) wOU3jeMWrt0RADDKn2iU(enumerator);
            if ((object) listViewItem == hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5))
              continue;
            z4ynobMWjFZq56maibD7(listViewItem, false);
          }
        }
        finally
        {
          IDisposable disposable = enumerator as IDisposable;
          if (disposable != null)
            mF5GIHMWGJfy4Kn256rK(disposable);
        }
        Iema8GMTFVQW2VnS8Wuf(wpjMUFMWE7LelG1Th3aw(e), wXjyfCMW2Xaq42lGmfO0());
        VS4173MT3Uk6aydAcrkd(wpjMUFMWE7LelG1Th3aw(e), gBnSI2MWbJciwXd6eei0());
        // A focused item can be null while the selection changes. In that case no page is opened.
        if (hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5) != null)
        {
          z4ynobMWjFZq56maibD7(hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5), true);
          // Passing false only switches the page and keeps the trees built in Init. Any error is
          // caught and passed on to the handler below, not raised to the list.
          this.ShowPageForItem((ListViewItem) hnHK6AMToGkiMivNhDT7(this.DbtTfmVeLx5), false);
        }
      }
      catch (Exception ex)
      {
        cUqtr3MTmGpQg57hgP0Q(ohaNBOMTYGnFuabZsxba(ex));
      }
    }

    /// <summary>
    /// The page is chosen from the item's key. A null item or an empty key does nothing, and a key
    /// that matches none of the six cases also does nothing. The first four cases switch one tab
    /// control and the last two switch another.
    /// </summary>
    private void ShowPageForItem(ListViewItem item, bool reload = false)
    {
      if (item == null)
        return;
      string key = (string) MIAARqMWchiwm9iJS8Uh(aLPHIZMWqtbf0C0nHfmM(item));
      if (FWk26hMWJwlvs9BmEcoC(key))
        return;
      if (Itffr8MW6WS92cL0TiVI(key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248006)))
      {
        Ot4hYNMWKqaJnSvMMEiE(this.kA3TfjoSZ97, this.FVKTfA8vNTQ);
        this.LoadFbfxTree(reload);
      }
      else if (Itffr8MW6WS92cL0TiVI(key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339618)))
      {
        Ot4hYNMWKqaJnSvMMEiE(this.kA3TfjoSZ97, this.UFRTfWIbrYL);
        this.LoadDjcsfTree(reload);
      }
      else if (Itffr8MW6WS92cL0TiVI(key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339636)))
      {
        Ot4hYNMWKqaJnSvMMEiE(this.kA3TfjoSZ97, this.wCFTvTusMNo);
        this.LoadZjcsfTree(reload);
      }
      else if (Itffr8MW6WS92cL0TiVI(key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250676)))
      {
        Ot4hYNMWKqaJnSvMMEiE(this.kA3TfjoSZ97, this.FW2TvZlpa2r);
        this.LoadQtxmTree(reload);
      }
      else if (Itffr8MW6WS92cL0TiVI(key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339658)))
      {
        Ot4hYNMWKqaJnSvMMEiE(this.VdgTvluZoLK, this.H0gTvDy5S4R);
        GxPTtJkaQHt(reload);
      }
      else if (Itffr8MW6WS92cL0TiVI(key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293818)))
      {
        Ot4hYNMWKqaJnSvMMEiE(this.VdgTvluZoLK, this.D1HTvjZL5TD);
        lx6TtKFhd4b(reload);
      }
    }

    /// <summary>
    /// When reload is false, nothing happens. The page keeps the tree it already has.
    /// </summary>
    private void LoadFbfxTree(bool reload)
    {
      if (!reload)
        return;
      // The begin call is paired with the call in finally, so the tree is always released even if
      // building the nodes fails. Errors while building are swallowed, which can leave the tree
      // empty or only partly filled.
      Px5q1EMWM7xIU9WAoGif(this.tlFbfx);
      try
      {
        局部汇总窗体.bmw nodeBuilder = new 局部汇总窗体.bmw();
        nodeBuilder.lli = this;
        // The value and indicator handlers are cleared before the nodes are cleared and rebuilt.
        // Otherwise they would fire for nodes that are only half made.
        this.tlFbfx.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlFbfx.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlFbfx.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        Yog3RtMWTBxuDXuXbddh(this.tlFbfx);
        rxZVuaMWW9JUbOwqvAn5(this.tlFbfx);
        nodeBuilder.AddNodes = (Action<TreeListNode, IList>) null;
        nodeBuilder.AddNodes = new Action<TreeListNode, IList>(nodeBuilder.llj);
        // Building starts at the root (no parent) with the current project as the only top-level
        // entry. The delegate is assigned first so the builder can recurse through AddNodes.
        nodeBuilder.AddNodes((TreeListNode) null, (IList) new List<GcCatalog>()
        {
          (GcCatalog) this.CurDwgc
        });
        // When the tree has any nodes, the first one is made the focused node and is also passed
        // to a second tree call.
        if (oio410MWC8bvOZ6HW7ep(vokeruMWuPPVc4Ycr9Zp(this.tlFbfx)) > 0)
        {
          TreeListNode firstNode = (TreeListNode) FV0eAMMWdZ2yPG9TZrqZ(vokeruMWuPPVc4Ycr9Zp(this.tlFbfx));
          if (firstNode != null)
          {
            hhsGEiMWXkNYtpoel7Af(this.tlFbfx, firstNode);
            mjb033MWtMhAZXp6WHuD(this.tlFbfx, firstNode);
          }
        }
        // The handlers are attached again only after the tree is fully built. If building throws,
        // the catch skips this step and the tree is left without handlers.
        this.tlFbfx.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForXm);
        this.tlFbfx.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForXm);
        this.tlFbfx.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.wneTtBr1Brn);
      }
      catch
      {
      }
      finally
      {
        fwdD2XMWUpVtNxPXUkXY(this.tlFbfx);
      }
    }

    /// <summary>
    /// This follows the same pattern as LoadFbfxTree. The root here is the current project's
    /// XmList, and the extra true argument goes to the builder's top-level call.
    /// </summary>
    private void LoadDjcsfTree(bool reload)
    {
      if (!reload)
        return;
      Px5q1EMWM7xIU9WAoGif(this.tlDjcsf);
      try
      {
        局部汇总窗体.bmx nodeBuilder = new 局部汇总窗体.bmx();
        nodeBuilder.llk = this;
        this.tlDjcsf.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlDjcsf.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlDjcsf.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        Yog3RtMWTBxuDXuXbddh(this.tlDjcsf);
        rxZVuaMWW9JUbOwqvAn5(this.tlDjcsf);
        nodeBuilder.AddNodes = (Action<TreeListNode, IList, bool>) null;
        nodeBuilder.AddNodes = new Action<TreeListNode, IList, bool>(nodeBuilder.lll);
        nodeBuilder.AddNodes((TreeListNode) null, (IList) new List<XmList>()
        {
          (XmList) aRoXM7MW9miWbXEuGZRP(this.CurDwgc)
        }, true);
        if (oio410MWC8bvOZ6HW7ep(vokeruMWuPPVc4Ycr9Zp(this.tlDjcsf)) > 0)
        {
          TreeListNode firstNode = (TreeListNode) FV0eAMMWdZ2yPG9TZrqZ(vokeruMWuPPVc4Ycr9Zp(this.tlDjcsf));
          if (firstNode != null)
          {
            hhsGEiMWXkNYtpoel7Af(this.tlDjcsf, firstNode);
            mjb033MWtMhAZXp6WHuD(this.tlDjcsf, firstNode);
          }
        }
        this.tlDjcsf.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForXm);
        this.tlDjcsf.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForXm);
        this.tlDjcsf.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.wneTtBr1Brn);
      }
      catch
      {
      }
      finally
      {
        fwdD2XMWUpVtNxPXUkXY(this.tlDjcsf);
      }
    }

    /// <summary>
    /// This follows the same pattern, with one FyTable taken from the current project as the root.
    /// It uses the Fy value handlers rather than the Xm ones.
    /// </summary>
    private void LoadZjcsfTree(bool reload)
    {
      if (!reload)
        return;
      Px5q1EMWM7xIU9WAoGif(this.tlZjcsf);
      try
      {
        局部汇总窗体.bmy nodeBuilder = new 局部汇总窗体.bmy();
        nodeBuilder.llm = this;
        this.tlZjcsf.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlZjcsf.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlZjcsf.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        Yog3RtMWTBxuDXuXbddh(this.tlZjcsf);
        rxZVuaMWW9JUbOwqvAn5(this.tlZjcsf);
        nodeBuilder.AddNodes = (Action<TreeListNode, IList>) null;
        nodeBuilder.AddNodes = new Action<TreeListNode, IList>(nodeBuilder.lln);
        nodeBuilder.AddNodes((TreeListNode) null, (IList) new List<FyTable>()
        {
          (FyTable) EXdEcTMWiNN7uKRNuMDg(UpXefYMWnjIQ5aJ5l7Qn(this.CurDwgc))
        });
        if (oio410MWC8bvOZ6HW7ep(vokeruMWuPPVc4Ycr9Zp(this.tlZjcsf)) > 0)
        {
          TreeListNode firstNode = (TreeListNode) FV0eAMMWdZ2yPG9TZrqZ(vokeruMWuPPVc4Ycr9Zp(this.tlZjcsf));
          if (firstNode != null)
          {
            hhsGEiMWXkNYtpoel7Af(this.tlZjcsf, firstNode);
            mjb033MWtMhAZXp6WHuD(this.tlZjcsf, firstNode);
          }
        }
        this.tlZjcsf.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForFy);
        this.tlZjcsf.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForFy);
        this.tlZjcsf.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.nemTtk49L7N);
      }
      catch
      {
      }
      finally
      {
        fwdD2XMWUpVtNxPXUkXY(this.tlZjcsf);
      }
    }

    /// <summary>
    /// This matches LoadZjcsfTree, but builds from a different FyTable of the current project.
    /// </summary>
    private void LoadQtxmTree(bool reload)
    {
      if (!reload)
        return;
      Px5q1EMWM7xIU9WAoGif(this.tlQtxm);
      try
      {
        局部汇总窗体.bmz nodeBuilder = new 局部汇总窗体.bmz();
        nodeBuilder.llo = this;
        this.tlQtxm.OnGetNodeValue = (EventHandler<GetNodeValueEventArgs>) null;
        this.tlQtxm.OnSetNodeValue = (EventHandler<SetNodeValueEventArgs>) null;
        this.tlQtxm.OnGetIndicatorDrawedString = (Func<TreeListNode, string>) null;
        Yog3RtMWTBxuDXuXbddh(this.tlQtxm);
        rxZVuaMWW9JUbOwqvAn5(this.tlQtxm);
        nodeBuilder.AddNodes = (Action<TreeListNode, IList>) null;
        nodeBuilder.AddNodes = new Action<TreeListNode, IList>(nodeBuilder.llp);
        nodeBuilder.AddNodes((TreeListNode) null, (IList) new List<FyTable>()
        {
          (FyTable) EVoqiQMWBGKFVU5fv1ep(UpXefYMWnjIQ5aJ5l7Qn(this.CurDwgc))
        });
        if (oio410MWC8bvOZ6HW7ep(vokeruMWuPPVc4Ycr9Zp(this.tlQtxm)) > 0)
        {
          TreeListNode firstNode = (TreeListNode) FV0eAMMWdZ2yPG9TZrqZ(vokeruMWuPPVc4Ycr9Zp(this.tlQtxm));
          if (firstNode != null)
          {
            hhsGEiMWXkNYtpoel7Af(this.tlQtxm, firstNode);
            mjb033MWtMhAZXp6WHuD(this.tlQtxm, firstNode);
          }
        }
        this.tlQtxm.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValueForFy);
        this.tlQtxm.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValueForFy);
        this.tlQtxm.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(this.nemTtk49L7N);
      }
      catch
      {
      }
      finally
      {
        fwdD2XMWUpVtNxPXUkXY(this.tlQtxm);
      }
    }
  }
}
