using System;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;

namespace 工作特征和工作内容
{
    // The scrambled calls and fields of WorkFeaturesAndWorkContentsFrm.2.cs/.3.cs/.Designer.cs, named
    // by their plain-named helpers in WorkFeaturesAndWorkContentsFrm.4.cs/.5.cs, which stand in the
    // order of their first use (see the README).
    partial class WorkFeaturesAndWorkContentsFrm
    {
        // The controls that the scrambled pieces name, as the designer creates them.
        ToolStrip C03al5nDZTo => tsFeatures;
        ToolStrip LPNaDwdlh6V => tsContents;
        Panel Foeal6i7m2b => pnlFeaturesList;
        Panel pnlTzList => pnlFeaturesList;
        Control FR4alp6aVDR => pnlContents;
        ToolStripSplitButton DyvalRCsPBc => tssbFeature;
        Timer LgValDjwoRj => timerMain;
        System.ComponentModel.IContainer UVaal4Ijeg9 => components;
        public cxTreeList tlQdGznr => tlContents;
        long gsBalPhQOQR => focusedTzItemId;
        int YtSald8sleo { get => updateLock; set => updateLock = value; }

        // The constructor's style is the program's font size (GetAppFontSize in .4; the designer
        // draws at the default 9), applied as SetViewFontSize applies it.
        int Style => GetAppFontSize();

        void ApplyStyle(int style) => SetViewFontSize(this, style);

        // The bill item that the workspace has selected, as RefreshData reads it.
        object FocusedQdItem => Workspace?.Selection?.XmFilter?.SelectItem;

        // Both lists show rows of the selected bill item.
        public override void Init(IDocumentWorkspace workspace)
        {
            tlTzs.XmNamd = tlContents.XmNamd = ModelConstants.XMITEM_VALUE_XMMC;
            base.Init(workspace);
        }

        bool Exc(IWorkspaceAction action) => PerformAction(action);

        // Designer event handlers, joined to the handlers of .2/.3: the text box commits on Leave
        // and takes the next edit's memento on Validated (the other version takes it on Enter).
        void RmqalrkSVtK(object sender, EventArgs e) => OnRadioCheckedChanged(sender, e);
        void iHlalamSH3Y(object sender, QueryCellOptionsValueEventArgs e) => OnQueryCellOptionsValue(sender, e);
        void v58alEeILJt(object sender, KeyEventArgs e) => HandleKeyDown(sender, e);
        void GEsaln1XVpb(object sender, EventArgs e) => SplitButton_Click(sender, e);
        void Kn7a1U4g28f(object sender, EventArgs e) => OnCommitRequested(sender, e);
        void lFSal7EgiPI(object sender, EventArgs e) => OnTextChanged(sender, e);
        void g0Ma1zwQAIW(object sender, EventArgs e) => OnBeginTextEdit(sender, e);
        void sm1alLJiKek(object sender, EventArgs e) => OnTimerTick(sender, e);

        // The two check box columns' handlers: no version of the form says more than the empty
        // cell handler does.
        void Xx4alT9SaKE(object sender, EventArgs e) => OnCustomDrawNodeCell(sender, e);
        void idlalZXRfuU(object sender, EventArgs e) => OnCustomDrawNodeCell(sender, e);

        // On load the view takes the program's font size (the helpers GetAppFontSize and SetViewFontSize).
        void fjZalsWjuTJ(object sender, EventArgs e) => SetViewFontSize(this, GetAppFontSize());

        IHistoryMemento NGealXRUbSU(IDocumentWorkspace workspace) => CreateHistoryMemento(workspace);

        // The feature whose name is the focused feature item's name.
        sealed class dwq
        {
            public string data;

            public bool sfq(WorkFeature feature) => feature.Name == data;
        }

        static object vhkmMcAWAT7X0nRj8hfp(object view) => GetWorkspace(view);
        static object Uvw3WrAWhZ0JYktgk4aD(object workspace) => GetSelection(workspace);
        static object rsJgCdAWyAOeTTWSqg3n(object selection) => GetXmFilter(selection);
        static object P8y855AWs6ddjdTXXO8g(object filter) => GetSelectItem(filter);
        // A quota item shows the work contents of its bill item (IsDex, picked over IsQdx/IsTopXm,
        // which the first lines of .4 list with it).
        static bool q8hbmvAWZVgjtnHe6nak(object item) => IsDex(item);
        static object R5mPGpAWVvUcH8Bav07o(object item) => GetParentXm(item);
        static object OK9Nq2AWw6EEq4wpVVO4(object item) => GetGznrs(item);
        static void XPaTGBAWRlfsRpvGjqyA(object radio, object handler) => RemoveCheckedChangedHandler(radio, handler);
        static void xcPhfyAWobPNN8T6vXTh(object textBox) => ClearTextBox(textBox);
        static void O0GjtRAWPL95KKAo9fha(object radio, bool value) => SetRadioChecked(radio, value);
        static void igNDBrAWSHTUIsM1H5Yq(object control, bool value) => SetControlVisible(control, value);
        static void c41kOaAW3AHNX3bPU7lZ(object control) => BringControlToFront(control);
        static bool cQu9qkAWBBJTHw9Gvh6k(object value) => IsNullOrEmptyString(value);
        static void aTf6AcAWpYaWEiWZ8M7V(object control, object text) => SetText(control, text);
        static void MsUBiQAWlYxkloJSEaoH(object textBox, int start, int length) => SelectTextBoxRange(textBox, start, length);
        static void GoKwZyAWFVZJ50BiTP8u(object textBox) => ScrollTextBoxToCaret(textBox);
        static object k7EXcPAW8rHQuAnWtLBl(object item) => GetXmBh(item);
        static void B0MyOYAW1RIG2oDwO29M(object radio, object handler) => AddCheckedChangedHandler(radio, handler);
        static object e02BVjAWHQncahRfwsPc(object item) => GetXmYbh(item);
        static object aqCv1mAWYG9I28CnJxMq(object workspace) => GetDocument(workspace);
        static object LXZiXFAWmqdKTHdlQF7b(object document) => GetGcInfo(document);
        static object GhdbXNAWNj0v63is3iXp(object gcInfo) => GetListing(gcInfo);
        static object nYAaqbAWz69qiPekukAo(object manager, object bh) => GetListingIdByBh(manager, bh);
        static object BscXmlAurCJyMnyGwEDc(object manager, object listingId) => GetListingPropertiesData(manager, listingId);
        static void Pubjj9AujAfiWIZtPi4R(object list) => ClearWorkFeatures(list);
        static object ORWwtjAu7xF4imOy7K5L(object table) => GetTableRows(table);
        static int VXqEtbAuGd5LpAGUPBQb(object rows) => GetRowCount(rows);
        static object aTJ4LQAuESYL36pSwxZM(object rows, int index) => GetRowAt(rows, index);
        static object J9HQODAu2oxDjW3JGh2W(object row, object column) => GetRowValue(row, column);
        static void cWWdEbAubI82AxpthvkA(object feature, object name) => SetWorkFeatureName(feature, name);
        static void o4yg59Auq6Kbd6TbCIs2(object feature, object content) => SetWorkFeatureContent(feature, content);
        static void GWk5cMAuccZ817aYV0Sx(object view, bool state) => SetViewEditState(view, state);
        static bool D45AnoAuJI1EidW8FFWu(object document) => IsFrozenZbQd(document);
        static bool vwJkQVAWIdfiJcBePEaA(object item) => IsQdx(item);
        static void f6hSDrAu613SoVNq548L(object message, object caption) => ShowMessage(message, caption);
        static object YtmHb8AW0rjwqQHRw6kh(object control) => GetControlText(control);
        static bool TkuFV3AuKHUsMcyefJq8(object radio) => IsRadioChecked(radio);
        static void iJoolkAuMYyllIQKVw6G(object workspace, bool value) => RefreshWorkspaceView(workspace, value);
        static void LGsF5QAuT7m0xHS52SJ8(object document) => RaiseDocChanged(document);
        static object t8EoECAuWROwbjkUJvYV(object workspace) => GetRuner(workspace);
        static object Ccbor1Auu81QWCKcLAFI(object element, MementoKind kind, object names) => GenerateElementMemento(element, kind, names);
        static void jLS13qAudoU0m2S3bmp4(object view, object items) => BandViewControls(view, items);
        static object HRig8RAuCygNCfFDww6H(object toolStrip) => GetToolStripItems(toolStrip);
        static object BMcOUhAuXHEhGCThOxjG() => GetConfigRw();
        static void GJdh33AutcDqnc3UKK14(object treeList) => CloseTreeEditor(treeList);
        static void Ep4UKJAuUehJSYUfbUSy(object timer, bool enabled) => SetTimerEnabled(timer, enabled);
        static object KZK45bAu9y1q75Sk8315(object args) => GetEventColumn(args);
        static object NqkB0MAun1twi7JMqV9B(object column) => GetColumnFieldName(column);
        static bool wWVlrQAuivMe3bxtZGpu(object first, object second) => StringEquals(first, second);
        static void G4Jw8DAuksnvHo9ULF7A(object collection) => ClearCollection(collection);
        static object t55YjkAuBYbX8NOWQf3b(object repositoryItem) => GetComboBoxItems(repositoryItem);
        static object NDZhhfAuxPEiWOJugZFC(object node) => GetNodeTag(node);
        static object aCNAH2Auek3sUvIWCp8j(object treeList) => GetFocusedNode(treeList);
        static object QAgmRGAu5wStV85tX9Y1(object keyValue) => GetKeyValueMc(keyValue);
        static object Oit5AEAuA5lE5m5YAKwj(object feature) => GetWorkFeatureContent(feature);
        static object JM6n29Auhx86jfeHPOiw(object text, object separators) => SplitString(text, separators);
        static int A1lD9AAuy7DKJE3T91a0(object items, object item) => AddComboBoxItem(items, item);
        static object sLqEM5AusKG1xWg4KxYQ(object keyValue) => GetKeyValueValue(keyValue);
        static void P0huN1AuIDkvILexgWBl(object items, int index, object item) => InsertComboBoxItem(items, index, item);
        static int yX5nkhAuZnR3MBJ6TOpQ(object collection) => GetCollectionCount(collection);
        static void aIBMdCAuQlwvF8lZCKZC(int size) => UpdateFontSize(size);
        static object w0InnFAuLihQn2wU9Whe(object treeList) => GetTreeAppearance(treeList);
        static object JjdEg1Auav2OU4cxmTpT(object appearance) => GetRowAppearance(appearance);
        static void HiYSkYAuOkfNl9aLbCWZ(object appearance, object font) => SetAppearanceFont(appearance, font);
        static void aLeiQ6Au48GxObYSaDXW(object control, object font) => SetControlFont(control, font);
    }
}

namespace 工作特征和工作内容
{
    // The control of the view's collapsed source pane; the designer sets only what any control has.
    public class SourceSelectorControl : System.Windows.Forms.UserControl
    {
    }
}
