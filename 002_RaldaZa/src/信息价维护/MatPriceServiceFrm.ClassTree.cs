/*
 * Builds the material-price window's class tree and its in-memory price data. A combo box bound
 * from MarActionTypes picks the source, BindDateSourceTolist loads class rows through GetTree and
 * nests them recursively with TreeNodeChild, and ReadFormDB caches stored prices by Code. LoadData
 * then merges the selected sheet's entries into cAQszSojGW, so ReadFormDB must run before LoadData
 * for stored records to be reused. DbContext opens a material database object and copies its area
 * text into a label and a field.
 */
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace 信息价维护
{
	public partial class MatPriceServiceFrm : Form
	{
		private void BindMarActionTypes()
		{
			MarActionTypes.Fill(this.ucTggsf6TV);
			// The handler is detached so that clearing and refilling the items fires no selection
			// event; the finally block re-attaches it even if filling throws, after selecting the
			// first item when there is one.
			this.N0ug0q7uBf.SelectedIndexChanged -= this.toolStripComboBox1_SelectedIndexChanged;
			try
			{
				this.N0ug0q7uBf.Items.Clear();
				foreach (KeyValuePair<string, string> current in this.ucTggsf6TV)
				{
					this.N0ug0q7uBf.Items.Add(current.Key);
				}
			}
			finally
			{
				bool flag2 = this.N0ug0q7uBf.Items.Count > 0;
				if (flag2)
				{
					this.N0ug0q7uBf.SelectedIndex = 0;
				}
				this.N0ug0q7uBf.SelectedIndexChanged += this.toolStripComboBox1_SelectedIndexChanged;
			}
		}

		private void BindDateSourceTolist()
		{
			if (this.BYrgYmrFEa.ComboBox.SelectedItem == null)
			{
				return;
			}
			// When ReadType is false the class list comes from the database helper instead, and
			// the tree is not rebuilt here.
			if (!this.ReadType)
			{
				this.eVSgKjKNAK.GetAllMatterClassFromDB_White();
				return;
			}
			using (DataTable dataTable = XxjDbHelper.GetXxjClass(this.BYrgYmrFEa.ComboBox.SelectedItem.ToString()))
			{
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					this.SAGgc1Vd8R = this.GetTree(dataTable);
					this.dU8KTLho9E.Nodes.Clear();
					TreeNode treeNode = new TreeNode();
					treeNode.Text = "材 料 价 格";
					TreeNode treeNode2 = treeNode;
					this.dU8KTLho9E.Nodes.Add(treeNode2);
					try
					{
						this.dU8KTLho9E.BeginUpdate();
						TreeNode treeNode3;
						// Top-level classes are those whose ParentID is "000000"; those with blank
						// names are skipped, and each kept one gets its subtree from
						// TreeNodeChild.
						foreach (var current in from p in this.SAGgc1Vd8R
												where p.ParentID == "000000"
												select p)
						{
							if (!string.IsNullOrWhiteSpace(current.Name))
							{
								treeNode3 = new TreeNode();
								treeNode3.Tag = current;
								treeNode3.Text = current.Name;
								treeNode2.Nodes.Add(treeNode3);
								this.TreeNodeChild(treeNode3.Nodes, current.ID);
							}
						}
						// This return still runs the finally, so EndUpdate and ExpandAll happen;
						// the Clear below is reached only when the query returned no rows or null.
						return;
					}
					finally
					{
						this.dU8KTLho9E.EndUpdate();
						this.dU8KTLho9E.ExpandAll();
					}
				}
				this.dU8KTLho9E.Nodes.Clear();
			}
		}

		private void ReadFormDB()
		{
			DataTable dataTable = this.eVSgKjKNAK.GetAllMatterPriceFromDB_White();
			this.m60s4PKpCp = new Dictionary<string, XXJMaterialData>();
			bool flag = dataTable != null && dataTable.Rows.Count > 0;
			if (flag)
			{
				// Each row is converted separately so one bad row is logged and skipped. Add
				// throws on a repeated Code, which is caught the same way, so the first row with a
				// given code is kept.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					try
					{
						XXJMaterialData XXJMaterialData = dataRow.ToModel<XXJMaterialData>();
						bool flag2 = !string.IsNullOrWhiteSpace(XXJMaterialData.Code);
						if (flag2)
						{
							this.m60s4PKpCp.Add(XXJMaterialData.Code, XXJMaterialData);
						}
					}
					catch (Exception exception)
					{
						Debug.LogException(exception);
					}
				}
			}
		}

		/// <summary>
		/// Merges the sheet's entries into cAQszSojGW. An existing stored record is reused when its
		/// key matches the entry's Code; otherwise a new record copies name, spec, unit and type.
		/// </summary>
		private void LoadData()
		{
			bool flag = this.BYrgYmrFEa.SelectedItem == null;
			if (!flag)
			{
				// With items present the sheet is reloaded for the selected entry; otherwise the
				// list from an earlier load is reused and shown again.
				bool flag2 = this.BYrgYmrFEa.ComboBox != null && this.BYrgYmrFEa.ComboBox.Items.Count != 0;
				if (flag2)
				{
					this.NNRgwXCgo1 = XxjDbHelper.GetXxj2(this.BYrgYmrFEa.ComboBox.SelectedItem.ToString());
				}
				else
				{
					bool flag3 = this.NNRgwXCgo1 != null;
					if (flag3)
					{
						this.UpdateUI1(this.NNRgwXCgo1);
					}
				}
				// The UI is refreshed with cAQszSojGW before the merge below appends to it; this
				// method does not clear it first.
				this.UpdateUI1(this.cAQszSojGW);
				bool flag5 = this.NNRgwXCgo1 != null;
				if (flag5)
				{
					using (List<XXJMaterialData>.Enumerator enumerator = this.NNRgwXCgo1.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							XXJMaterialData current = enumerator.Current;
							XXJMaterialData xXJMaterialData = null;
							// The lookup uses Code, matching how the stored records are keyed;
							// blank codes are never stored.
							bool flag6 = !string.IsNullOrWhiteSpace(current.Code) && this.m60s4PKpCp.ContainsKey(current.Code);
							if (flag6)
							{
								xXJMaterialData = this.m60s4PKpCp[current.Code];
							}
							else
							{
								xXJMaterialData = new XXJMaterialData();
								xXJMaterialData.Name = current.Name;
								xXJMaterialData.Spec = current.Spec;
								xXJMaterialData.Unit = current.Unit;
								xXJMaterialData.Type = current.Type;
							}
							xXJMaterialData.Year_Month = current.Year_Month;
							xXJMaterialData.Code = current.Code;
							xXJMaterialData.Price = current.Price;
							xXJMaterialData.Amount = current.Price;
							xXJMaterialData.Comments = current.Comments;
							xXJMaterialData.Tax = current.Tax;
							xXJMaterialData.Name = current.Name;
							xXJMaterialData.Source = current.Source;
							xXJMaterialData.SourceID = current.SourceID;
							// Area and its id are overwritten only when the sheet gives a
							// non-blank value, so a reused stored record keeps its own otherwise.
							if (!string.IsNullOrWhiteSpace(current.Area))
							{
								xXJMaterialData.Area = current.Area;
								xXJMaterialData.Regin = current.Area;
							}
							if (!string.IsNullOrWhiteSpace(current.AreaId))
							{
								xXJMaterialData.AreaId = current.AreaId;
								xXJMaterialData.ReginId = current.AreaId;
							}
							this.cAQszSojGW.Add(xXJMaterialData);
						}
					}
				}
			}
		}

		private void DbContext()
		{
			XxjMaterialDataDb xxjMaterialDataDb;
			this.CreateSqlHelper();
			this.E6jgMKUfhu = (xxjMaterialDataDb = new XxjMaterialDataDb(this.CreateSqlHelper(), this.F9BgLpNhmQ));
			using (xxjMaterialDataDb)
			{
				bool flag2 = this.E6jgMKUfhu != null;
				if (flag2)
				{
					// The area text is kept both in the label and in oj1gU9RV7Q.
					this.LiBKLLUZpS.Text = this.E6jgMKUfhu.GetAllMatterAreaFromDB();
					this.oj1gU9RV7Q = this.LiBKLLUZpS.Text;
				}
			}
		}

		private void TreeNodeChild(TreeNodeCollection nodes, string nodeId)
		{
			// A blank id falls back to the top-level "000000" parent, so a call with an empty id
			// lists the roots.
			bool flag = string.IsNullOrWhiteSpace(nodeId);
			IEnumerable<MaterialClass> classes;
			if (flag)
			{
				classes = from p in this.SAGgc1Vd8R
						  where p.ParentID == "000000"
						  select p;
			}
			else
			{
				classes = from p in this.SAGgc1Vd8R
						  where p.ParentID == nodeId
						  select p;
			}
			var pClassInfos = classes;
			using (IEnumerator<MaterialClass> enumerator = pClassInfos.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MaterialClass current = enumerator.Current;
					TreeNode treeNode = new TreeNode();
					treeNode.Tag = current;
					treeNode.Text = current.Name;
					// Unlike the roots, child nodes get Name set to the class ID, which is then
					// passed down to fetch that node's own children.
					treeNode.Name = current.ID;
					nodes.Add(treeNode);
					this.TreeNodeChild(treeNode.Nodes, treeNode.Name.ToString());
				}
			}
		}

		private List<MaterialClass> GetTree(DataTable table)
		{
			List<MaterialClass> list = new List<MaterialClass>();
			// A null table yields an empty list. Each of the four columns is read with ToString,
			// so a DBNull cell becomes an empty string.
			for (int i = 0; table != null && i < table.Rows.Count; i++)
			{
				MaterialClass item = new MaterialClass
				{
					Code = table.Rows[i]["Code"].ToString(),
					Name = table.Rows[i]["Name"].ToString(),
					ParentID = table.Rows[i]["ParentID"].ToString(),
					ID = table.Rows[i]["ID"].ToString()
				};
				list.Add(item);
			}
			return list;
		}
	}
}
