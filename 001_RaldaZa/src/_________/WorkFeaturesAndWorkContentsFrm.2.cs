/*
 * Loads the selected item's work contents and features into two tree lists, and keeps a text
 * editor and a list/text radio pair in step with the UseText and XmTzText values. The YtSald8sleo
 * counter is raised around every programmatic control change, and the text and radio handlers
 * return while it is above zero. Text edits follow a fixed order: OnBeginTextEdit captures a
 * memento in RqDal041Id3, OnTextChanged sets XmTzTextChange, and CommitTextChange runs the
 * workspace action only when both are present, then clears them. A comma-separated list on each
 * WorkFeature fills the content combo's choices for the focused feature row.
 */
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013;
using RaldaZa.QD2013.DataProcess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.项目;
using 工作特征和工作内容.Actions;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;


namespace 工作特征和工作内容
{
    /// <summary>
    /// 工作内容和工作特征视图
    /// </summary>
    public partial class WorkFeaturesAndWorkContentsFrm : BaseGclExpansionView
    {
        public override void RefreshData()
        {
            // Nothing is bound and no read-only state is applied when no current item is found.
            XmItem xmItem = (XmItem)P8y855AWs6ddjdTXXO8g(rsJgCdAWyAOeTTWSqg3n(Uvw3WrAWhZ0JYktgk4aD(vhkmMcAWAT7X0nRj8hfp(this))));
            if (xmItem == null)
                return;

            // The work-content items come either from the item returned by R5mPGpAWVvUcH8Bav07o or
            // from the item itself, depending on the q8hbmvAWZVgjtnHe6nak check.
            BandHelper.Band(OperatingNrTreeList, q8hbmvAWZVgjtnHe6nak(xmItem) ? ((RaldaZa.QD2013.Model.项目.GzNr)OK9Nq2AWw6EEq4wpVVO4(R5mPGpAWVvUcH8Bav07o(xmItem))).GzNrItems : ((RaldaZa.QD2013.Model.项目.GzNr)OK9Nq2AWw6EEq4wpVVO4(xmItem)).GzNrItems, 0L, null, true);
            BandHelper.Band(OperatingTzTreeList, XmTzItems, gsBalPhQOQR, null, true);

            // Raising the counter makes OnTextChanged and OnRadioCheckedChanged ignore the events
            // raised below. The finally block lowers it again, so an exception cannot leave the
            // handlers silenced.
            YtSald8sleo++;
            XPaTGBAWRlfsRpvGjqyA(rbList, new EventHandler(OnRadioCheckedChanged));
            XPaTGBAWRlfsRpvGjqyA(rbText, new EventHandler(OnRadioCheckedChanged));
            try
            {
                xcPhfyAWobPNN8T6vXTh(rtxTextTz);
                // The two radios and the two panels are set in opposite senses, so exactly one
                // mode is shown and checked.
                if (UseText)
                {
                    O0GjtRAWPL95KKAo9fha(rbText, true);
                    O0GjtRAWPL95KKAo9fha(rbList, false);
                    igNDBrAWSHTUIsM1H5Yq(rtxTextTz, true);
                    igNDBrAWSHTUIsM1H5Yq(Foeal6i7m2b, false);
                    c41kOaAW3AHNX3bPU7lZ(rtxTextTz);
                }
                else
                {
                    O0GjtRAWPL95KKAo9fha(rbList, true);
                    O0GjtRAWPL95KKAo9fha(rbText, false);
                    igNDBrAWSHTUIsM1H5Yq(rtxTextTz, false);
                    igNDBrAWSHTUIsM1H5Yq(Foeal6i7m2b, true);
                    c41kOaAW3AHNX3bPU7lZ(Foeal6i7m2b);
                }

                if (!cQu9qkAWBBJTHw9Gvh6k(XmTzText))
                {
                    // Clearing the stored memento before the text is loaded makes CommitTextChange
                    // return early, so loading text is never recorded as a user edit.
                    RqDal041Id3 = null;
                    aTf6AcAWpYaWEiWZ8M7V(rtxTextTz, XmTzText);
                    MsUBiQAWlYxkloJSEaoH(rtxTextTz, 0, 0);
                    GoKwZyAWFVZJ50BiTP8u(rtxTextTz);
                }

                if (QdItem != null)
                    k7EXcPAW8rHQuAnWtLBl(QdItem);
            }
            finally
            {
                YtSald8sleo--;
                B0MyOYAW1RIG2oDwO29M(rbList, new EventHandler(OnRadioCheckedChanged));
                B0MyOYAW1RIG2oDwO29M(rbText, new EventHandler(OnRadioCheckedChanged));
            }

            XmItem xmItem2 = QdItem;
            if (xmItem2 != null)
            {
                string xmlQuery = (string)e02BVjAWHQncahRfwsPc(xmItem2);
                ListingNavigationManager manager = new ListingNavigationManager((string)GhdbXNAWNj0v63is3iXp(LXZiXFAWmqdKTHdlQF7b(aqCv1mAWYG9I28CnJxMq(vhkmMcAWAT7X0nRj8hfp(this)))));
                string query = (string)nYAaqbAWz69qiPekukAo(manager, xmlQuery);
                DataTable dataTable = (DataTable)BscXmlAurCJyMnyGwEDc(manager, query);

                // The feature list is reused between refreshes and rebuilt from the query result,
                // one WorkFeature per row. Each WorkFeature takes two column values converted to
                // strings.
                if (oKaaluBEIOI == null)
                    oKaaluBEIOI = new List<WorkFeature>();
                Pubjj9AujAfiWIZtPi4R(oKaaluBEIOI);

                if (dataTable != null && VXqEtbAuGd5LpAGUPBQb(ORWwtjAu7xF4imOy7K5L(dataTable)) > 0)
                {
                    for (int num2 = 0; num2 < VXqEtbAuGd5LpAGUPBQb(ORWwtjAu7xF4imOy7K5L(dataTable)); num2++)
                    {
                        WorkFeature workFeature = new WorkFeature();
                        cWWdEbAubI82AxpthvkA(workFeature, J9HQODAu2oxDjW3JGh2W(aTJ4LQAuESYL36pSwxZM(ORWwtjAu7xF4imOy7K5L(dataTable), num2), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466)).ToString());
                        o4yg59Auq6Kbd6TbCIs2(workFeature, J9HQODAu2oxDjW3JGh2W(aTJ4LQAuESYL36pSwxZM(ORWwtjAu7xF4imOy7K5L(dataTable), num2), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(222722)).ToString());
                        oKaaluBEIOI.Add(workFeature);
                    }
                }
            }

            // Read-only state is applied only when both the workspace and its document exist.
            if (vhkmMcAWAT7X0nRj8hfp(this) == null)
                return;
            if (aqCv1mAWYG9I28CnJxMq(vhkmMcAWAT7X0nRj8hfp(this)) == null)
                return;

            GWk5cMAuccZ817aYV0Sx(this, ((Document)aqCv1mAWYG9I28CnJxMq(vhkmMcAWAT7X0nRj8hfp(this))).IsReadOnly);
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            // Events raised while the counter is above zero come from code, not from the user, so
            // they are ignored.
            if (YtSald8sleo > 0)
                return;

            // When both checks hold, a message is shown and the typed text is not copied into
            // XmTzText.
            if (D45AnoAuJI1EidW8FFWu(aqCv1mAWYG9I28CnJxMq(vhkmMcAWAT7X0nRj8hfp(this))) && vwJkQVAWIdfiJcBePEaA(QdItem))
            {
                f6hSDrAu613SoVNq548L(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350854), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }

            XmTzText = (string)YtmHb8AW0rjwqQHRw6kh(rtxTextTz);
            if (!TkuFV3AuKHUsMcyefJq8(rbText))
                return;

            // Unchecking and rechecking rbText under the counter refreshes its state without
            // OnRadioCheckedChanged treating it as a user choice.
            UseText = true;
            ++YtSald8sleo;
            O0GjtRAWPL95KKAo9fha(rbText, false);
            O0GjtRAWPL95KKAo9fha(rbText, true);
            --YtSald8sleo;
            iJoolkAuMYyllIQKVw6G(vhkmMcAWAT7X0nRj8hfp(this), true);
            XmTzTextChange = true;
            LGsF5QAuT7m0xHS52SJ8(aqCv1mAWYG9I28CnJxMq(vhkmMcAWAT7X0nRj8hfp(this)));
        }

        private void OnCommitRequested(object sender, EventArgs e) => CommitTextChange();

        private void CommitTextChange()
        {
            // All three guards must pass: a pending change, a memento captured by OnBeginTextEdit,
            // and a workspace. Clearing both afterwards means a second request does nothing until
            // a new edit begins.
            if (!XmTzTextChange)
                return;
            if (RqDal041Id3 == null)
                return;
            if (vhkmMcAWAT7X0nRj8hfp(this) == null)
                return;

            ((IRuner)t8EoECAuWROwbjkUJvYV(vhkmMcAWAT7X0nRj8hfp(this))).PerformAction(new Func<IDocumentWorkspace, IHistoryMemento>(NGealXRUbSU), false);
            XmTzTextChange = false;
            RqDal041Id3 = null;
        }

        private void OnBeginTextEdit(object sender, EventArgs e)
        {
            IMemento memento;

            // A null XmTz leaves the memento null, which later blocks CommitTextChange.
            if (XmTz == null)
            {
                memento = null;
            }
            else
            {
                IMemento memento2 = (IMemento)Ccbor1Auu81QWCKcLAFI(XmTz, MementoKind.ChangedPropValue, new string[0]);
                memento = memento2;
            }

            RqDal041Id3 = memento;
        }

        public override void BandActions()
        {
            jLS13qAudoU0m2S3bmp4(this, HRig8RAuCygNCfFDww6H(C03al5nDZTo));
            jLS13qAudoU0m2S3bmp4(this, HRig8RAuCygNCfFDww6H(LPNaDwdlh6V));
        }

        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            // The configuration check runs before the counter check, so the message can appear
            // even during programmatic radio changes.
            if (((ConfigRw)BMcOUhAuXHEhGCThOxjG()).ValueAs<bool>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350782)))
            {
                f6hSDrAu613SoVNq548L(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350796), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }

            if (YtSald8sleo > 0)
                return;

            YtSald8sleo++;
            // Checking each radio by whether it is the sender keeps the pair mutually exclusive.
            // The counter stops these assignments from re-entering this handler.
            O0GjtRAWPL95KKAo9fha(rbText, sender == (object)rbText);
            O0GjtRAWPL95KKAo9fha(rbList, sender == (object)rbList);
            --YtSald8sleo;
            XmTzTextChange = true;
            UseText = TkuFV3AuKHUsMcyefJq8(rbText);
            iJoolkAuMYyllIQKVw6G(vhkmMcAWAT7X0nRj8hfp(this), true);
        }

        private void OnTzFocusedNodeChanged(object sender, EventArgs e) => GJdh33AutcDqnc3UKK14(tlTzs);

        private void OnQdGznrFocusedNodeChanged(object sender, EventArgs e) => GJdh33AutcDqnc3UKK14(tlQdGznr);

        private void OnTimerTick(object sender, EventArgs e)
        {
            try
            {
                // The finally block leaves the value true even if disabling it throws.
                Ep4UKJAuUehJSYUfbUSy(LgValDjwoRj, false);
            }
            finally
            {
                Ep4UKJAuUehJSYUfbUSy(LgValDjwoRj, true);
            }
        }

        private void OnCustomDrawNodeCell(object sender, EventArgs e)
        {
        }

        private void OnQueryCellOptionsValue(object sender, QueryCellOptionsValueEventArgs e)
        {
            if (KZK45bAu9y1q75Sk8315(e) == null)
                return;
            // Only the column whose name matches the constant gets a rebuilt list of choices.
            // Every other cell is left as it is.
            if (!wWVlrQAuivMe3bxtZGpu(NqkB0MAun1twi7JMqV9B(KZK45bAu9y1q75Sk8315(e)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478)))
                return;

            WorkFeaturesAndWorkContentsFrm.dwq dwq = new WorkFeaturesAndWorkContentsFrm.dwq();
            // Old choices are cleared before any early return, so a row without a matching feature
            // shows an empty list.
            G4Jw8DAuksnvHo9ULF7A(t55YjkAuBYbX8NOWQf3b(cmbContent));

            XmTzItem xmTzItem = (XmTzItem)NDZhhfAuxPEiWOJugZFC(aCNAH2Auek3sUvIWCp8j(tlTzs));
            if (xmTzItem == null)
                return;

            dwq.data = (string)QAgmRGAu5wStV85tX9Y1(xmTzItem);
            if (dwq.data == null)
                return;
            if (oKaaluBEIOI == null)
                return;

            // The first WorkFeature accepted by dwq.sfq is used. dwq.data carries the focused
            // row's value into that predicate.
            WorkFeature workFeature = oKaaluBEIOI.Where<WorkFeature>(new Func<WorkFeature, bool>(dwq.sfq)).FirstOrDefault<WorkFeature>();
            if (workFeature == null)
                return;

            string input = (string)Oit5AEAuA5lE5m5YAKwj(workFeature);
            if (cQu9qkAWBBJTHw9Gvh6k(input))
                return;

            // Each comma-separated piece becomes one choice, in order. The row's current value, if
            // present, is then put at index 0, and an empty entry goes in front of everything. For
            // example, "a,b" with current value "c" gives "", "c", "a", "b".
            string[] strArray = (string[])JM6n29Auhx86jfeHPOiw(input, new char[] { ',' });
            for (int index = 0; index < strArray.Length; ++index)
                A1lD9AAuy7DKJE3T91a0(t55YjkAuBYbX8NOWQf3b(cmbContent), strArray[index]);

            if (!cQu9qkAWBBJTHw9Gvh6k(sLqEM5AusKG1xWg4KxYQ(xmTzItem)))
                P0huN1AuIDkvILexgWBl(t55YjkAuBYbX8NOWQf3b(cmbContent), 0, sLqEM5AusKG1xWg4KxYQ(xmTzItem));

            if (yX5nkhAuZnR3MBJ6TOpQ(t55YjkAuBYbX8NOWQf3b(cmbContent)) > 0)
                P0huN1AuIDkvILexgWBl(t55YjkAuBYbX8NOWQf3b(cmbContent), 0, "");
        }

        public override void SetFontSize(int size)
        {
            // The base view gets the new size first. Then both tree lists get it for cell and
            // header fonts, and the two other controls get the same font family and size.
            aIBMdCAuQlwvF8lZCKZC(size);
            HiYSkYAuOkfNl9aLbCWZ(JjdEg1Auav2OU4cxmTpT(w0InnFAuLihQn2wU9Whe(tlQdGznr)), new Font(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(376), (float)size));
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont<cxTreeList>(tlQdGznr, size);
            aLeiQ6Au48GxObYSaDXW(FR4alp6aVDR, new Font(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(376), (float)size));
            aLeiQ6Au48GxObYSaDXW(C03al5nDZTo, new Font(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(376), (float)size));
            HiYSkYAuOkfNl9aLbCWZ(JjdEg1Auav2OU4cxmTpT(w0InnFAuLihQn2wU9Whe(tlTzs)), new Font(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(376), (float)size));
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont<cxTreeList>(tlTzs, size);
        }
    }
}
