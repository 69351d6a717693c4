/*
 * Moves the notes text between the Gczsm and the editor and handles the editor's events. 刷新编辑器
 * sets the editor's mode from BzMode, then loads either DataAsRtf or TempleteDataAsRtf through
 * 载入文本. 提交编辑内容 writes edited RTF back to the field that matches the mode; it runs on mouse leave
 * and before each state reload. The mode hooks change BzMode and reload. The toolbar hooks open or
 * save template files and insert calculated or project values: as numbers in direct edit, and as
 * bracketed names in template mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using rRichTextBox;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;


namespace RaldaZa.QD2013.编制说明.Forms
{
    public partial class 编制说明窗体
    {
        #region 编辑器字体
        /// <summary>
        /// Replaces the editor content with the given RTF. UpdatingData is raised around the
        /// assignment so the resulting change event is ignored, and ChangeText is cleared so
        /// freshly loaded text counts as unmodified.
        /// </summary>
        private void 载入文本(string text)
        {
            已载入数据 = true;
            UpdatingData = true;
            rtBzsm.Context.Rtf = text;
            this.ChangeText = false;
            UpdatingData = false;
        }



        /// <summary>
        /// 按编制说明的模式刷新编辑器的模式和内容
        /// </summary>
        private void 刷新编辑器()
        {
            if (Gczsm == null)
                return;
            // Raised only while CurrentMode is set, so handlers fired by the mode switch return
            // early. It is lowered before the load, which is guarded by UpdatingData instead.
            为刷新数据时禁用更新++;
            if (Gczsm.BzMode == BzsmMode.DirctEdit)
            {
                rtBzsm.CurrentMode = "直接编辑";
            }
            else
            {
                rtBzsm.CurrentMode = "使用模板";
            }
            为刷新数据时禁用更新--;
            Gczsm.UpdateData();
            // Loads the same field that 提交编辑内容 later writes back, chosen by the same mode test.
            if (是否需要发生修改)
            {
                载入文本(Gczsm.DataAsRtf);
            }
            else
            {
                载入文本(Gczsm.TempleteDataAsRtf);
            }
            初始化编请说明介绍();
        }


        /// <summary>
        /// 编辑器是否显示编制说明内容(直接编辑模式,或使用模板时的查看状态),否则显示模板内容
        /// </summary>
        private bool 是否需要发生修改
        {

            get
            {
                // Examples: direct edit shows the notes in either state. Template mode in 查看状态
                // shows the notes. Template mode in 编辑状态 shows the template.
                if (Gczsm.BzMode == BzsmMode.DirctEdit)
                    return true;

                if (rtBzsm.CurrentState == "查看状态")
                    return true;


                return false;
            }
        }

        /// <summary>
        /// 将编辑器中修改过的内容提交回编制说明数据
        /// </summary>
        private void 提交编辑内容()
        {
            // All three guards must pass. Returning at a null Gczsm leaves ChangeText set, so the
            // edit can still be committed later.
            if (!已载入数据)
                return;
            if (Gczsm == null)
                return;
            if (!ChangeText)
                return;
            // The text is written back to the same field it was loaded from: the notes in direct
            // edit, else the template (template mode's view state is read-only, so no edit comes
            // from it). The mode decides, as OnStateChange runs after the state has changed.
            if (Gczsm.BzMode == BzsmMode.DirctEdit)
                Gczsm.DataAsRtf = rtBzsm.Context.Rtf;
            else
                Gczsm.TempleteDataAsRtf = rtBzsm.Context.Rtf;
            ((Model.Document)Workspace.Document).OnDocChanged();
            // Both flags are reset so the next mouse leave does not write the same text again.
            ChangeText = false;
            rtBzsm.Context.Modified = false;
        }



        #endregion

        #region 编辑器事件

        /// <summary>
        /// 内容发生改变时,光标移出编辑器范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtBzsm_MouseLeave(object sender, EventArgs e)
        {
            // Runs on every mouse leave; unchanged text returns at the ChangeText guard.
            提交编辑内容();
        }

        /// <summary>
        /// 控件失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtBzsm_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 控件大小改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtBzsm_SizeChanged(object sender, EventArgs e)
        {
            if (为刷新数据时禁用更新 > 0)
                return;

            // Each resize outside a refresh reloads the editor from the stored notes.
            刷新编辑器();
        }

        /// <summary>
        /// 编辑器文本改变时,标记内容已修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 编辑器内容改变(object sender, EventArgs e)
        {
            if (UpdatingData)
                return;
            // Changes made while the editor is read-only are not flagged for commit.
            if (rtBzsm.Context.ReadOnly)
                return;
            ChangeText = true;
        }
        #endregion

        #region 编辑器画面介绍

        private void rtBzsm1TextChanged(object sender, EventArgs e)
        {
            if (为刷新数据时禁用更新 > 0)
                return;
            刷新编辑器();
        }
        /// <summary>
        /// 切换到直接编辑模式,获取新的模式的数据显示出来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 直接编辑模式CheckedChanged(object sender, EventArgs e)
        {
            if (为刷新数据时禁用更新 > 0)
                return;
            // Sets the mode before reloading, so 刷新编辑器 picks the direct-edit editor mode and
            // DataAsRtf.
            Gczsm.BzMode = BzsmMode.DirctEdit;
            刷新编辑器();
        }

        #region 编辑器状态钩子
        /// <summary>
        /// Returns true when the switch is accepted. Direct edit is accepted unless a refresh is
        /// running. Template mode is accepted only from direct edit, and only after confirmation
        /// when Data is non-empty.
        /// </summary>
        public bool OnModeChange(System.Windows.Forms.RichTextBox textBox, string mode)
        {
            if (mode == "直接编辑")
            {
                if (为刷新数据时禁用更新 > 0)
                    return false;
                Gczsm.BzMode = BzsmMode.DirctEdit;
                rtBzsm.CurrentMode = "直接编辑";
                刷新编辑器();
                return true;
            }
            if (mode == "使用模板")
            {//使用模板了,要刷新数值
                if (为刷新数据时禁用更新 > 0)
                    return false;
                if (Gczsm.BzMode != BzsmMode.DirctEdit)
                    return false;
                if (!string.IsNullOrEmpty(Gczsm.Data))
                {
                    if (MessageBox.Show(this, "目前处于使用模板状态,使用直接编辑状态将覆盖工程数据自动生成的编制说明,您要继续吗?如果继续此操纵,模板状态下做的修改将丢失", "警告", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return false;
                    }
                }
                Gczsm.BzMode = BzsmMode.UseTemplete;
                // Clearing Data drops the directly edited text. The forced 编辑状态 then makes
                // 是否需要发生修改 false, so the template is loaded.
                Gczsm.Data = "";
                rtBzsm.CurrentMode = "使用模板";
                rtBzsm.CurrentState = "编辑状态";
                刷新编辑器();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Reloads the text for the new state without changing the mode. The mode was already set
        /// by OnModeChange or 刷新编辑器.
        /// </summary>
        public void OnStateChange(System.Windows.Forms.RichTextBox textBox, string state)
        {
            if (Gczsm == null)
                return;
            // The text is reloaded on every state change. Edits not yet committed are saved
            // first, so they are not lost.
            提交编辑内容();
            Gczsm.UpdateData();
            if (是否需要发生修改)
                载入文本(Gczsm.DataAsRtf);
            else
                载入文本(Gczsm.TempleteDataAsRtf);

            //初始化编请说明介绍,按钮
            初始化编请说明介绍();
        }

        #endregion




        #endregion



        #region 工具栏钩子

        /// <summary>
        /// 打开模板
        /// </summary>
        /// <param name="textBox"></param>
        public void OnOpenFile(System.Windows.Forms.RichTextBox textBox)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "经济文件|*.rtf";
                ofd.InitialDirectory = QdPath.GetBzSmTempletePath();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Model.Gczsm gczsm = Gczsm;
                    if (gczsm != null)
                        gczsm.LoadTemplete(ofd.FileName);
                    // Reloads even when no Gczsm exists or the load was skipped; 刷新编辑器 then
                    // returns at its null check.
                    刷新编辑器();
                }
            }
        }

        /// <summary>
        /// 保存为。。
        /// </summary>
        /// <param name="textBox"></param>
        public void OnSaveAs(System.Windows.Forms.RichTextBox textBox)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = "rtf";
                // Defaults to the template's name, but saves whatever the editor currently shows,
                // whichever the mode.
                sfd.FileName = Gczsm != null ? Gczsm.TempleteName : string.Empty;
                sfd.Filter = "经济文件|*.rtf";
                sfd.InitialDirectory = QdPath.GetBzSmTempletePath();
                if (sfd.ShowDialog() == DialogResult.OK)
                    rtBzsm.Context.SaveFile(sfd.FileName);
            }

        }

        /// <summary>
        /// 插入工程数据
        /// </summary>
        public void OnInsertCalcedData(System.Windows.Forms.RichTextBox textBox)
        {
            // Calculates the project first when Calced is false, so CalcedInfo holds current
            // values.
            if (!((Model.CustomValueElement)Workspace.Document).Calced)
                ((ICalcer)Workspace.Calcer).CalcProject(false);
            FormCalcInfo.ShowCalcInfo(rtBzsm.Context.ReadOnly, ((Model.CustomValueElement)
                Workspace.Document).CalcedInfo, this, (a =>
                    {
                        // The mode is read when the callback runs. In direct edit, a value of
                        // 1234.5 is inserted as "1234.50"; in template mode, the item's Name is
                        // inserted as "[Name]".
                        if (Gczsm.BzMode == BzsmMode.DirctEdit)
                            rtBzsm.InsertText(a.Value.ToString("0.00"));
                        else
                            rtBzsm.InsertText(string.Concat("[", a.Name, "]"));
                    }));
        }

        /// <summary>
        /// 插入概况数据
        /// </summary>
        public void OnInsertProjectData(System.Windows.Forms.RichTextBox textBox)
        {
            if (!((Model.CustomValueElement)Workspace.Document).Calced)
                ((ICalcer)Workspace.Calcer).CalcProject(false);
            GkInfoFrm.ShowGcgkInfo(rtBzsm.Context.ReadOnly, this.Workspace, this,
                (a =>
                {
                    // Direct edit inserts Value as it is; template mode inserts "[Bl]" with the
                    // item's Bl.
                    if (Gczsm.BzMode == BzsmMode.DirctEdit)
                        rtBzsm.InsertText(a.Value);
                    else
                        rtBzsm.InsertText(string.Concat("[", a.Bl, "]"));
                }));
        }
        #endregion
    }

}
