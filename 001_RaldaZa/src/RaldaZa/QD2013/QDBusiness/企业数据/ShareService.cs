/*
 * Builds WinForms views of shared data packages and fetches share packages from a remote share
 * API. It can fill a catalog tree from a DataTable, list local .cxsd share files filtered by the
 * category stored in each file, and show rations, materials or bills for the leaf IDs under a
 * selected tree node. All data reads go through the ShareDataEngine of one ShareNavigationManager
 * field. Downloads are saved as a .cxsd archive under the share path, extracted to a folder named
 * like the archive without its extension, and the archive is then deleted. Every local-file
 * listing calls GetStandardType once per file found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter.DataCenter;
using RaldaZa.QD2013.DataCenter.DataProcess;
using RaldaZa.Framework.Core.CXAPI;
using System.IO;
using System.Data;
using System.Drawing;
using RaldaZa.QD2013.QDBusiness.企业数据.分享库;
using RaldaZa.QD2013.QDCommon;
using System.Linq;

using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDBusiness.企业数据
{
    public class ShareService
    {
        /// <summary>
        /// Shared by BindGrid and GetStandardType, so every data query in this class goes through
        /// the same engine.
        /// </summary>
        private ShareNavigationManager _manager = new ShareNavigationManager();
        /// <summary>
        /// 企业数据包列表树
        /// </summary>
        /// <param name="tree">树控件对象</param>
        /// <param name="catalogs">包列表</param>
        public void GengeralClass(TreeView tree, DataTable catalogs)
        {
            // Maps each catalog ID to its node so later rows can find their parent. A duplicate
            // cid makes Dictionary.Add throw.
            Dictionary<long, TreeNode> dc = null;
            dc = new Dictionary<long, TreeNode>();
            tree.Nodes.Clear();
            foreach (DataRow dr in catalogs.Rows)
            {
                long cid = dr.FieldAs<long>("cid");
                long rid = dr.FieldAs<long>("ReleaseID");
                TreeNodeCollection nodes = tree.Nodes;
                TreeNode node = new TreeNode();
                node.Text = dr["Name"].ToString();
                node.Name = cid.ToString();
                
                TreeNode pNode = null;
                // A rid of zero or less means a root node. A parent is found only if its row came
                // earlier in the table. Example: rows (cid 1, rid 0), (cid 2, rid 1), (cid 3, rid
                // 9) give root 1 with child 2, and 3 as a root because 9 was never added.
                if (rid > 0 && dc.TryGetValue(rid, out pNode))
                    nodes = pNode.Nodes;
                dc.Add(cid, node);
                nodes.Add(node);
            }
            // Highlights the first root by hand; SetColor later recolours whatever node is
            // selected.
            if (tree.Nodes.Count > 0)
            {
                tree.SelectedNode = tree.Nodes[0];
                tree.Focus();
                tree.SelectedNode.BackColor = Color.SlateGray;
                tree.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// 本地分享库文件列表树
        /// </summary>
        /// <param name="filetree"></param>
        public void Init(TreeView filetree, string type)
        {
            // The search is recursive, so archives inside per-release subfolders are listed too.
            string[] filePath = Directory.GetFiles(QdPath.GetSharePath(""), "*.cxsd", SearchOption.AllDirectories);
            filetree.Nodes.Clear();
            for (int i = 0; i < filePath.Length; i++)
            {
                string filename = filePath[i];
                TreeNode node = new TreeNode();
                node.Text = Path.GetFileName(filename);
                node.Tag = Path.GetFullPath(filename);
                // Keeps a file when its category is a substring of type. When GetStandardType
                // returns "", Contains("") is true, so that file is kept for any type.
                if (type.Contains(GetStandardType(node.Tag.ToString())))
                {
                    filetree.Nodes.Add(node);
                    filetree.Refresh();
                }
            }
        }

        /// <summary>
        /// 本地分享库文件列表表格
        /// </summary>
        /// <param name="treedgv"></param>
        public void Init(DataGridView treedgv, string type)
        {
            string[] filePath = Directory.GetFiles(QdPath.GetSharePath(""), "*.cxsd", SearchOption.AllDirectories);
            treedgv.Rows.Clear();
            for (int i = 0; i < filePath.Length; i++)
            {
                string filename = filePath[i];
                string fullPath = Path.GetFullPath(filename);
                // Same filter as the tree version; the full path goes into the row Tag so the
                // selected row can be mapped back to its file.
                if (type.Contains(GetStandardType(fullPath)))
                {
                    int index = treedgv.Rows.Add();
                    treedgv.Rows[index].Cells[0].Value = Path.GetFileName(filename);
                    treedgv.Rows[index].Tag = fullPath;
                }
            }
            if (treedgv.Rows.Count > 0)
                treedgv.Rows[0].Selected = true;
        }

        #region 计算稿

        /// <summary>
        /// 企业分享包表格
        /// </summary>
        /// <param name="view"></param>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="type"></param>
        public void BindGrid(DataGridView view,string path ,TreeNode node, string type = "")
        {
            DataTable dt = new DataTable();
            List<string> ids = null;
            // Leaf node names carry the cid values set by GengeralClass, so the query is
            // restricted to those catalog IDs.
            ids = GetNodeName(node);//获取node节点下所有的id信息
     
            // YuanGu selects rations and "全集" selects materials; every other value, including the
            // default "", selects bills.
            if (type == QStandardType.YuanGu)
            {
                dt = _manager.ShareDataEngine.GetRations(path, ids);
            }
            else if (type == "全集")
            {
                dt = _manager.ShareDataEngine.GetMatarials(path, ids);
            }
            else
            {
                dt = _manager.ShareDataEngine.GetBills(path, ids);
            }
            // With auto-generation off, only the columns already defined on the grid are shown;
            // they bind to table columns by their property names.
            view.AutoGenerateColumns = false; 
            view.DataSource = dt;
            view.RowsDefaultCellStyle.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Collects the names of leaf nodes depth-first; a node with no children returns only its
        /// own name. Example: A with children B (child C) and D yields [C, D]; B is skipped because
        /// it is not a leaf.
        /// </summary>
        private List<string> GetNodeName(TreeNode treeNode)
        {
            List<string> nodeList = new List<string>();

            // Declared as null first so the lambda can refer to itself and recurse into child
            // collections.
            Action<TreeNodeCollection> action = null;
            action = (no) =>
            {
                foreach (TreeNode node in no)
                {
                    if (node.Nodes.Count == 0)
                    {
                        nodeList.Add((string)(node.Name));
                    }
                    else
                    {
                        action(node.Nodes);
                    }
                }
            };
            if (treeNode.Nodes.Count != 0)
            {
                action(treeNode.Nodes);
            }
            else
            {
                nodeList.Add((string)(treeNode.Name));
            }

            return nodeList;
        }
        #endregion

        /// <summary>
        /// 获取分享文件的标准类别
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetStandardType(string path)
        {
            string type = "";
            // Returns "" when the engine gives no table. With several rows, the last row's LB
            // wins. A DBNull value is not null and turns into "".
            DataTable dt = _manager.ShareDataEngine.GetInfo(path);
            if (dt == null)
                return type;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["LB"] != null)
                    type = dr["LB"].ToString();
            }
            return type;
        }

        /// <summary>
        /// TreeView添加节点数据
        /// </summary>
        /// <param name="model"></param>
        public void Init(List<FileTreeModel> models,string dataType="")
        {
            // Appends to the caller's list without clearing it. A file whose category lacks "全集"
            // is always added; one containing it is added only when the category equals dataType
            // exactly, so the default "" leaves such files out. ReleaseId is the name of the
            // folder that holds the file.
            string[] filePath = Directory.GetFiles(QdPath.GetSharePath(""), "*.cxsd", SearchOption.AllDirectories);
            foreach (var item in filePath)
            {
                FileTreeModel model = new FileTreeModel();
                string filename = Path.GetFullPath(item);
               string type= GetStandardType(filename);
                if (!type.Contains("全集") )//过滤掉不是工程服务使用的类型(依据最新方案)
                {
                    model.Tag = filename;
                    model.LB = type;
                    model.Name = Path.GetFileName(item);
                    model.ReleaseId = Directory.GetParent(item).Name;
                    models.Add(model);
                }
                else if (type == dataType) {
                    model.Tag = filename;
                    model.LB = type;
                    model.Name = Path.GetFileName(item);
                    model.ReleaseId = Directory.GetParent(item).Name;
                    models.Add(model);
                }
            }
        }

        #region 分享服务
        /// <summary>
        /// Treats the text as a share code and asks the share API to resolve it. The release ID is
        /// read from the JSON reply and used as the archive and folder name. Returns true only once
        /// the download has succeeded. Exceptions are caught and shown as a share-code error.
        /// </summary>
        public bool AddShareFile(string Copytext)
        {
            string filename = "";
            string path = "";
            string newpath = "";
            bool isDownLoad = false;
            try
            {
                string shareCode = Copytext;
                if (!string.IsNullOrEmpty(shareCode))
                {
                    path = ShareAPI.GetReleaseIdByShareCode(shareCode);
                    if (!string.IsNullOrEmpty(path))
                    {
                        ClientCXJsonAccess.ToStrParam(path, "code");
                        filename = ClientCXJsonAccess.ToStrParam(path, "releaseId");//获取发布ID
                        newpath = QdPath.GetSharePath(filename + ".cxsd");
                        isDownLoad = ShareAPI.DownloadShareFileToLocal(newpath, filename);
                        if (isDownLoad)
                        {
                            SysUtils.CxMsgOk("该文档已在本地分享,不能分享到天津标准.", "分享服务提示", MessageBoxIcon.Question);
                            if (File.Exists(newpath))
                            {
                                // Stripping the extension gives the extraction folder. Replace
                                // removes every ".cxsd" in the path, including any inside
                                // directory names.
                                string temfolder = newpath.Replace(".cxsd", "");
                                ZipHeler.Decompress(newpath, temfolder);
                                File.Delete(newpath);
                                // Deleting the archive leaves only the extracted folder, which the
                                // recursive listings search.
                                isDownLoad = true;
                            }
                        }
                    }
                    else
                    {
                        SysUtils.CxMsgOk("分享码错误,请重新输入.", "分享服务提示", MessageBoxIcon.Question);
                    }
                }
            }
            catch
            {
                SysUtils.CxMsgOk("分享码错误,请重新输入.", "分享服务提示", MessageBoxIcon.Question);
            }
            return isDownLoad;
        }
        /// <summary>
        /// 下载指定发布的最新分享文件并解压到本地
        /// </summary>
        public void AddLastFile(string releaseid)
        {
            string lastId = "";
            // Asks the API for the newest release ID for this release; lastId is sent empty.
            ResultMessage result = ShareAPI.GetLastFileRid(releaseid, lastId);
            // An ErrId other than 0 means failure; on success Message holds the release ID used
            // for the folder and archive names.
            if (result == null || result.ErrId != 0)
                return;
            string folder = QdPath.GetSharePath(result.Message);
            // Skips the download when the folder already has files directly inside it; GetFiles
            // here does not look into subfolders.
            if (Directory.Exists(folder) && Directory.GetFiles(folder).Length > 0)
                return;
            string zipfile = QdPath.GetSharePath(result.Message + ".cxsd");
            if (!ShareAPI.DownloadShareFileToLocal(zipfile, result.Message))
                return;
            if (File.Exists(zipfile))
            {
                string oldzippath = zipfile.Replace(".cxsd", "");
                ZipHeler.Decompress(zipfile, oldzippath);
                File.Delete(zipfile);
            }
        }
        #endregion

        /// <summary>
        /// 颜色处理
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="type"></param>
        public void SetColor(TreeView tree,string type="")
        {
            // DingE resets the selected node to the default background with black text. Any other
            // type marks it DarkGray with white text. With no selection nothing changes.
            if (type == QStandardType.DingE)
            {
                if (tree.SelectedNode != null)
                {
                    tree.SelectedNode.BackColor = Color.Empty;
                    tree.SelectedNode.ForeColor = Color.Black;
                }
            }
            else
            {
                if (tree.SelectedNode != null)
                {
                    tree.SelectedNode.BackColor = Color.DarkGray;
                    tree.SelectedNode.ForeColor = Color.White;
                }
            }
        }
    }
}
