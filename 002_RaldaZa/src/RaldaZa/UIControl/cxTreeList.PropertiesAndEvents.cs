namespace RaldaZa.UIControl {
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraTreeList;
  using DevExpress.XtraTreeList.Columns;
  using DevExpress.XtraTreeList.Nodes;
#if SECOND_COPY
  using QDDocument;
#endif
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.Drawing;
  using System.Drawing.Design;
  using System.Threading;
  using System.Windows.Forms;
  using DevExpress.Utils;

  public partial class cxTreeList : TreeList {
    /// <summary>
    /// Commits any pending cell edit before focus moves, so the value lands on the row being left;
    /// after that, a disposed control must not raise further events.
    /// </summary>
    protected override void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode) {
      this.PostEditor();
      if (base.IsDisposed) {
        return;
      }
      base.RaiseFocusedNodeChanged(oldNode, newNode);
      // During a locked update, or when focus is cleared, no option refresh or focus-change
      // notification is raised.
      if (base.IsLockUpdate || newNode == null) {
        return;
      }
      TreeListColumn focusedColumn = base.FocusedColumn;
      // Only an exact RepositoryItemComboBox qualifies; a subclass fails the type test. Options
      // are requested once per newly focused node, so refocusing the same node does not requery.
      if (focusedColumn != null && focusedColumn.ColumnEdit != null
          && focusedColumn.ColumnEdit.GetType() == typeof(RepositoryItemComboBox)
          && this.cwSpLmFD9x != null && newNode != this.KYLpUHbkY0) {
        // The node is recorded before the handlers run, so a focus change raised from inside a
        // handler for this same node is not queried again.
        this.KYLpUHbkY0 = newNode;
        // The repository item is shared by every cell in the column, so the handlers refill one
        // item list that then serves the newly focused row.
        this.cwSpLmFD9x(this, new QueryCellOptionsValueEventArgs(newNode, focusedColumn, (RepositoryItemComboBox)focusedColumn.ColumnEdit));
        RepositoryItemComboBox editorPlus = (RepositoryItemComboBox)focusedColumn.ColumnEdit;
        // The check runs after the handlers, so it sees the refreshed list. Buttons[0] is assumed
        // to exist, and it is set visible again whenever the list is not empty or hiding is turned
        // off.
        if (this.HideButtonWhenEmptyItems && editorPlus.Items.Count == 0) {
          ((RepositoryItemComboBox)focusedColumn.ColumnEdit).Buttons[0].Visible = false;
        } else {
          ((RepositoryItemComboBox)focusedColumn.ColumnEdit).Buttons[0].Visible = true;
        }
      }
      // Subscribers are told last, after the options have been refreshed for the new node.
      this.DoFocusedNodeChanged(oldNode, newNode);
    }

    /// <summary>
    /// Replays a wheel notch as if it happened over this control, so scrolling can be forwarded
    /// from another control.
    /// </summary>
    public void RaiseMouseWheelCoreEvent(bool isRotatedUp) {
      int num;
      Point origin = base.PointToScreen(new Point(0, 0));
      Point mouse = Control.MousePosition;
      // The cursor position is turned into client coordinates. For example, a cursor at screen
      // (500, 300) over a control whose origin is at (400, 250) gives (100, 50).
      int x = mouse.X - origin.X;
      int y = mouse.Y - origin.Y;
      if (isRotatedUp) {
        // One standard notch is 120 (WHEEL_DELTA). A positive delta scrolls up and a negative one
        // scrolls down.
        num = 120;
      } else {
        num = -120;
      }
      this.OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, x, y, num));
    }

    [Browsable(false)]
    public object DataSourcePlus {
      get {
        return this.pvtFxHEa1L;
      }
      set {
        this.pvtFxHEa1L = value;
      }
    }

    [Browsable(false)]
    public Type LeafType {
      get {
        // Set lazily, so a null assignment falls back to cxTreeListLeafNode on the next read.
        return (this.OjlF4V39XJ ?? (this.OjlF4V39XJ = typeof(cxTreeListLeafNode)));
      }
      set {
        this.OjlF4V39XJ = value;
      }
    }

    public string LayoutName {
      get {
        return this.mvNFzhxDEm;
      }
      set {
        this.mvNFzhxDEm = value;
      }
    }

    [Browsable(false)]
    public EventHandler<GetNodeValueEventArgs> OnGetNodeValue {
      get {
        return this.NgjpwdYOWF;
      }
      set {
        this.NgjpwdYOWF = value;
      }
    }

    [Browsable(false)]
    public EventHandler<SetNodeValueEventArgs> OnSetNodeValue {
      get {
        return this.mX3ps14yl7;
      }
      set {
        this.mX3ps14yl7 = value;
      }
    }

    public EventHandler OnCustomDoubleClick {
      get {
        return this.cFnpgcC9id;
      }
      set {
        this.cFnpgcC9id = value;
      }
    }

    public string DecimalsColumns {
      get {
        return this.e2XpKqXQco;
      }
      set {
        this.e2XpKqXQco = value;
      }
    }

    [Description("鼠标滚轮事件，只会在智能输入中被用到。")]
    public event EventHandler<MouseWheelEventArgs> OnMouseWheelScroll {
      // Lock-free add. The combined delegate is swapped in only if the field still holds the
      // snapshot; otherwise the loop retries with the newer value, so concurrent subscribers are
      // not lost.
      add {
        EventHandler<MouseWheelEventArgs> handler;
        EventHandler<MouseWheelEventArgs> origin = this.CgUpcVV3hW;
        do {
          handler = origin;
          EventHandler<MouseWheelEventArgs> combined = (EventHandler<MouseWheelEventArgs>)Delegate.Combine(handler, value);
          origin = Interlocked.CompareExchange(ref this.CgUpcVV3hW, combined, handler);
        }
        while (origin != handler);
      }
      remove {
        EventHandler<MouseWheelEventArgs> handler;
        EventHandler<MouseWheelEventArgs> origin = this.CgUpcVV3hW;
        do {
          handler = origin;
          EventHandler<MouseWheelEventArgs> removed = (EventHandler<MouseWheelEventArgs>)Delegate.Remove(handler, value);
          origin = Interlocked.CompareExchange(ref this.CgUpcVV3hW, removed, handler);
        }
        while (origin != handler);
      }
    }

    [Description("锁定自动按组条件控制列显示")]
    public bool KeepAutoControlColumnVisible {
      get {
        return this.X0ZpTvFkXq;
      }
      set {
        this.X0ZpTvFkXq = value;
      }
    }

    public string FixedColCaption {
      get {
        return this.rcspHKksqy;
      }
      set {
        this.rcspHKksqy = value;
      }
    }

    public bool ChangeEditStateOnColHeaderClick {
      get {
        return this.g3ipuQBKKT;
      }
      set {
        this.g3ipuQBKKT = value;
      }
    }

    /// <summary>
    /// Enabling this also turns off auto width and automatic preview line count. Disabling it
    /// leaves those options as they are.
    /// </summary>
    public bool AllowAutoBestFitRows {
      get {
        return this.lWlp3ysdyx;
      }
      set {
        this.lWlp3ysdyx = value;
        if (this.lWlp3ysdyx) {
          this.OptionsView.AutoWidth = false;
          this.OptionsView.AutoCalcPreviewLineCount = false;
        }
      }
    }

    [Browsable(false)]
    public virtual int RootNodesCount {
      get {
        return this.Nodes.Count;
      }
    }

    public event Action<object, TreeListNode, TreeListNode> OnFocusedNodeChanged {
      add {
        Action<object, TreeListNode, TreeListNode> action;
        Action<object, TreeListNode, TreeListNode> origin = this.QL7pMlvWXu;
        do {
          action = origin;
          Action<object, TreeListNode, TreeListNode> objB = (Action<object, TreeListNode, TreeListNode>)Delegate.Combine(action, value);
          origin = Interlocked.CompareExchange(ref this.QL7pMlvWXu, objB, action);
        }
        while (origin != action);
      }
      remove {
        Action<object, TreeListNode, TreeListNode> action;
        Action<object, TreeListNode, TreeListNode> origin = this.QL7pMlvWXu;
        do {
          action = origin;
          Action<object, TreeListNode, TreeListNode> @delegate = (Action<object, TreeListNode, TreeListNode>)Delegate.Remove(action, value);
          origin = Interlocked.CompareExchange(ref this.QL7pMlvWXu, @delegate, action);
        }
        while (origin != action);
      }
    }

    /// <summary>
    /// Public, so callers can raise the focus-change notification without actually moving focus.
    /// </summary>
    public void DoFocusedNodeChanged(TreeListNode srcNode, TreeListNode destNode) {
      if (this.QL7pMlvWXu != null) {
        this.QL7pMlvWXu(this, srcNode, destNode);
      }
    }

    public event EventHandler<QueryCellOptionsValueEventArgs> OnQueryCellOptionsValue {
      add {
        EventHandler<QueryCellOptionsValueEventArgs> handler2;
        EventHandler<QueryCellOptionsValueEventArgs> m_OnQueryCellOptionsValue = this.cwSpLmFD9x;
        do {
          handler2 = m_OnQueryCellOptionsValue;
          EventHandler<QueryCellOptionsValueEventArgs> handler3 = (EventHandler<QueryCellOptionsValueEventArgs>)Delegate.Combine(handler2, value);
          m_OnQueryCellOptionsValue = Interlocked.CompareExchange<EventHandler<QueryCellOptionsValueEventArgs>>(ref this.cwSpLmFD9x, handler3, handler2);
        }
        while (m_OnQueryCellOptionsValue != handler2);
      }
      remove {
        EventHandler<QueryCellOptionsValueEventArgs> handler2;
        EventHandler<QueryCellOptionsValueEventArgs> m_OnQueryCellOptionsValue = this.cwSpLmFD9x;
        do {
          handler2 = m_OnQueryCellOptionsValue;
          EventHandler<QueryCellOptionsValueEventArgs> handler3 = (EventHandler<QueryCellOptionsValueEventArgs>)Delegate.Remove(handler2, value);
          m_OnQueryCellOptionsValue = Interlocked.CompareExchange<EventHandler<QueryCellOptionsValueEventArgs>>(ref this.cwSpLmFD9x, handler3, handler2);
        }
        while (m_OnQueryCellOptionsValue != handler2);
      }
    }

    public bool HideButtonWhenEmptyItems {
      get {
        return this.OUdpDPV2u1;
      }
      set {
        this.OUdpDPV2u1 = value;
      }
    }

    /// <summary>
    /// One search form is kept per grid and reused. It is centred only when first created; later it
    /// keeps the position it had.
    /// </summary>
    public void FindText() {
      if (this.v6uFRdEnNp == null) {
        cxTreeList list = this;
        FindForm form = new FindForm();
        form.StartPosition = FormStartPosition.CenterScreen;
        form.TreeView = this;
        list.v6uFRdEnNp = form;
      } else {
        this.v6uFRdEnNp.StartPosition = FormStartPosition.Manual;
      }
      this.v6uFRdEnNp.Show();
    }

    /// <summary>
    /// The index counts only visible rows, so collapsed children are skipped.
    /// </summary>
    public TreeListNode GetNodeByRowIndex(int index) {
      return base.FindNodeByVisibleIndex(index);
    }

    /// <summary>
    /// A null node yields false. The index is taken through GetNodeIndex, which relates to the
    /// node's sibling list.
    /// </summary>
    public bool IsFirstNode(TreeListNode node) {
      bool flag = false;
      if (node != null) {
        switch (this.GetNodeIndex(node)) {
          case 0:
            flag = true;
            break;
        }
      }
      return flag;
    }

    /// <summary>
    /// True only when the node sits at the last index of its own sibling list. A null node yields
    /// false.
    /// </summary>
    public bool IsLastNode(TreeListNode node) {
      bool flag = false;
      while (true) {
        if (node != null) {
          TreeListNodes nodes = this.ObtainSiblingNodes(node);
          int num = this.GetNodeIndex(node);
          int num2 = nodes.Count - 1;
          if (num != num2) {
            break;
          }
          flag = true;
        } else {
          break;
        }
        break;
      }
      return flag;
    }

    /// <summary>
    /// Root nodes belong to the tree's own collection, and child nodes belong to their parent's
    /// collection. A null node yields null.
    /// </summary>
    public TreeListNodes ObtainSiblingNodes(TreeListNode node) {
      TreeListNodes nodes;
      while (true) {
        if (node != null) {
          while (true) {
            if (node.ParentNode != null) {
              nodes = node.ParentNode.Nodes;
            } else {
              nodes = this.Nodes;
            }
            break;
          }
        } else {
          nodes = null;
        }
        break;
      }
      return nodes;
    }

    /// <summary>
    /// Returns null for a null node, otherwise the first node of the sibling list that contains it.
    /// </summary>
    public TreeListNode ObtainSiblingFirstNode(TreeListNode node) {
      TreeListNode node2 = null;
      if (node != null) {
        TreeListNodes nodes = this.ObtainSiblingNodes(node);
        if (nodes != null) {
          node2 = nodes.FirstNode;
        }
      }
      return node2;
    }

    public TreeListNode ObtainSiblingLastNode(TreeListNode node) {
      TreeListNode node2 = null;
      if (node != null) {
        TreeListNodes nodes = this.ObtainSiblingNodes(node);
        if (nodes != null) {
          node2 = nodes.LastNode;
        }
      }
      return node2;
    }
  }
}
