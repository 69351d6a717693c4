/*
 * Checks the first page of a two-step new-project wizard and switches controls between the two
 * pages. ValidateStep needs a project name, a stored folder and non-empty YmBLOXgpaRA text, then
 * checks the folder and asks before going on when the folder or project file check fails.
 * UpdateButtons flips the same four controls for each step, and OnOkClick closes the form with OK.
 */
using HwHp17KdMbb9H16exS3;
using System;
using System.Windows.Forms;
namespace RaldaZa.QD2013.WorkSpace.Forms
{
	public partial class NewProjectGuideFrm0 : Form
	{
		private bool ValidateStep(int step)
		{
			// Only step 0 is checked, so every other step passes at once.
			if (step != 0)
			{
				return true;
			}
			string projectName = (string)ParseString(zlFLOsDPjTu.Text);
			if (IsNullOrEmpty(projectName))
			{
				MessageBox.Show(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(407754), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			string folder = StoredPath;
			// When GetRationExt returns null, the extension falls back to GetDefaultExt.
			object extension = GetRationExt(nOyLOroZhRt.Text, "");
			if (extension == null)
			{
				extension = GetDefaultExt();
			}
			string projectFile = (string)CombinePath(folder, AppendExt(projectName, (string)extension));
			if (IsNullOrEmpty(folder))
			{
				MessageBox.Show(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406644), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (IsNullOrEmpty(YmBLOXgpaRA.Text))
			{
				MessageBox.Show(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406662), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if (!nYd4DAdF98d1Xb6wmd9D(folder))
			{
				MessageBox.Show(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406692), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (!gp7FBCdFbXpqINjZiHKT(folder))
			{
				if (MessageBox.Show(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406706), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return false;
				}
				QmWNikdFnSXArAgLTZhe(folder);
			}
			// The overwrite prompt shows only while oqML2R9ur7W is zero or less. After one Yes the
			// counter rises, so later checks of the same form skip the question.
			if (FileExists(projectFile) && oqML2R9ur7W <= 0)
			{
				if (MessageBox.Show(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406736), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					// Answering No clears the name and fails validation.
					zlFLOsDPjTu.Text = "";
					return false;
				}
				oqML2R9ur7W++;
			}
			// This runs only after every check above has passed.
			qvOaZfdFirZn296vgmTH(ConvertPayTaxModeToEnum(gApLOPFSdMH.Text));
			return true;
		}
		private void UpdateButtons(int step)
		{
			// Any step other than 0 or 1 leaves all four controls as they are.
			if (step == 0)
			{
				Xs5p6SdFBNXFiORPkA7q(jKvL67wW2yi, true);
				Xs5p6SdFBNXFiORPkA7q(u0ZL68bFHbi, false);
				Xs5p6SdFBNXFiORPkA7q(BkkL6rqMayV, false);
				ID33mEdFGifnN0Jcx3DE(MIgL6TVWRfE, true);
			}
			else if (step == 1)
			{
				Xs5p6SdFBNXFiORPkA7q(jKvL67wW2yi, false);
				Xs5p6SdFBNXFiORPkA7q(u0ZL68bFHbi, true);
				Xs5p6SdFBNXFiORPkA7q(BkkL6rqMayV, true);
				ID33mEdFGifnN0Jcx3DE(MIgL6TVWRfE, false);
			}
		}
		private void NoOpHandler1(object sender, EventArgs e)
		{
		}
		private void NoOpHandler2(object sender, EventArgs e)
		{
		}
		private void OnOkClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		protected override void Dispose(bool disposing)
		{
			// Besides the base controls, only O8GL2iyY8Ei is disposed here.
			if (disposing && O8GL2iyY8Ei != null)
			{
				O8GL2iyY8Ei.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
