/*
 * Writes a 2021 Yunnan electronic bid export to a file and holds the settings that the export
 * reads. ExportToFile rebuilds the code table in m_DicECode from Format and HasExtendedECodes,
 * stores isForYn, opens the file and passes the stream to ExportToStream. Format therefore has to
 * be set before ExportToFile is called, because the table is built first. DzLx decides what
 * IsZbType and IsTbType return. The calculation helper and the machine-name matching helper are
 * created lazily on first use and then reused.
 */
using System.IO;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.Services;
using RaldaZa.QD2013.Commands;
using RaldaZa.QD2013.QDBusiness.exports.Bases;
using RaldaZa.QD2013.QDCommon;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using Newtonsoft.Json;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.exports.FJSF;
using static RaldaZa.QD2013.QDBusiness.exports.云南省.CsDzTypeHelper;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021 : DzExportBase
    {
        /// <summary>
        /// Read and written only through IsZb, and kept apart from IsZbType, which reads DzLx
        /// instead.
        /// </summary>
        private bool m_IsZb = false;
        private Hashtable m_HashTableSumByFylbId = new Hashtable();

        private bool m_IsTb;
        /// <summary>
        /// Overwrites filename with the export and stores isForYn in IsExportYnDz before
        /// ExportToStream runs.
        /// </summary>
        public void ExportToFile(IDocumentWorkspace workspace, string filename,bool isForYn)
        {

            FileStream fs = null;
            // Runs first, so every call starts from a freshly rebuilt code table.
            InitExportOrders();
            IsExportYnDz = isForYn;
            // FileMode.Create truncates an existing file or creates a new one. If the path cannot
            // be opened, this throws before the try block, so no stream is left open.
            fs = new FileStream(filename, FileMode.Create);
            try
            {

                ExportToStream(workspace, fs);

            }
            finally
            {
                if (fs != null)
                {

                    // Closing in finally releases the file handle even when ExportToStream throws,
                    // but a partly written file stays on disk.
                    fs.Close();


                }

            }

        }
        public bool IsZb { get => m_IsZb; set => m_IsZb = value; }
        public bool IsTb { get => m_IsTb; set => m_IsTb = value; }

        /// <summary>
        /// Returns true only when DzLx is 招标清单, so the default value 标准投标清单 gives false.
        /// </summary>
        public bool IsZbType()
        {
            if (this.DzLx == FjDzType.招标清单)
            {
                return true;
            }
            else
            {

                return false;
            }
        }
        /// <summary>
        /// 判断清单类型是否为投标清单
        /// </summary>
        /// <returns></returns>
        public bool IsTbType()
        {
            // Only 投标清单 matches here, so 标准投标清单, the default for DzLx, also gives false.
            if (DzLx == FjDzType.投标清单)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        private void InitExportOrders()
        {
            

            // m_DicECode is a Dictionary, so Add throws on a duplicate key; it is cleared first
            // because ExportToFile calls InitExportOrders every time on the same instance.
            m_DicECode.Clear();
            m_DicECode.Add("BTB10101", "2021 云南" + "(投标报价)");
            m_DicECode.Add("BTB10102", "2021 云南修建部分定额" + "(网络投标)");
            m_DicECode.Add("BTB10104", "建设工程造价咨询行业 2020");
            m_DicECode.Add("BTB10105", "2018 云南保障性住房修建部分定额");
            m_DicECode.Add("BTB10106", "2020 云南");

            // The comparison is exact and case-sensitive, so only "XML" adds the seven codes
            // BTB10107 to BTB10113. Any other value, including null or "xml", skips them.
            if (Format == "XML")
            {
                m_DicECode.Add("BTB10107", "2020 云南饰面装饰工程预算定额");
                m_DicECode.Add("BTB10108", "2021 云南安装部分定额");
                m_DicECode.Add("BTB10109", "建设工程造价咨询行业 2020");
                m_DicECode.Add("BTB10110", "2018 云南保障性住房安装部分定额");
                m_DicECode.Add("BTB10111", "2018 云南城市地下综合管廊工程");
                m_DicECode.Add("BTB10112", "2014 云南" + "(投标报价)");
                m_DicECode.Add("BTB10113", "2019 云南" + "(投标报价)");
            }

            m_DicECode.Add("BTB10114", "2019 云南修建部分定额" + "(网络投标)");
            m_DicECode.Add("BTB10115", "2021 云南修建部分定额");
            m_DicECode.Add("BTB10116", "2021 云南");

            // PrepareECodes gets the dictionary after the base codes are in and before the
            // extended ones are added. Key BTB10103 is added only on this branch. Since Add throws
            // on a duplicate key, none of the keys below may already be present after
            // PrepareECodes runs.
            if (HasExtendedECodes())
            {
                PrepareECodes(m_DicECode);
                m_DicECode.Add("BTB10117", "2021 云南保障性住房安装部分定额");
                m_DicECode.Add("BTB10118", "2021 云南保障性住房修建部分定额");
                m_DicECode.Add("BTB10119", "2021 云南饰面装饰工程预算定额");
                m_DicECode.Add("BTB10103", "2021 云南城市地下综合管廊工程");
                m_DicECode.Add("BTB10120", "2021 云南园林绿化工程");
                m_DicECode.Add("BTB10121", "2021 云南市政工程");
                m_DicECode.Add("BTB10122", "2021 云南仿古建筑工程");
            }





        }

        /// <summary>
        /// 取得专业类别代码
        /// </summary>
        /// <param name="ration"></param>
        /// <returns></returns>
        public string GetZylb(string ration)
        {
            string zylb = "";
            // The input must equal a case label exactly. For example, "2-3" gives "13" and "11"
            // gives "02", while null, "2-8" or " 2" fall to the default branch and return an empty
            // string.
            switch (ration)
            {
                case "2":
                     zylb = "00";
                     break;
                case "2-1":
                    zylb = "01";
                    break;
                case "2-2":
                    zylb = "08";
                    break;
                case "2-3":
                    zylb = "13";
                    break;
                case "2-4":
                    zylb = "18";
                    break;
                case "2-5":
                    zylb = "21";
                    break;
                case "2-6":
                    zylb = "25";
                    break;
                case "2-7":
                    zylb = "31";
                    break;
                case "11":
                    zylb = "02";
                    break;
                case "12":
                    zylb = "28";
                    break;
                case "13":
                    zylb = "04";
                    break;
                case "14":
                    zylb = "05";
                    break;
                case "15":
                    zylb = "06";
                    break;
                case "16":
                    zylb = "27";
                    break;
                default:
                    zylb = "";
                    break;
            }
            return zylb;
        }



        IProjectCalctorHelper m_Calctor;
        McMatchHelper m_McHelper;
        /// <summary>
        /// 取得人材机匹配帮助类
        /// </summary>
        public McMatchHelper McHelper
        {
            get
            {
                if (m_McHelper == null)
                {
                    // Built once from the appSettings value under this key. If the key is missing,
                    // AppSettings returns null and that null is passed to the constructor as is.
                    m_McHelper = new McMatchHelper(ConfigurationManager.AppSettings["施工机械台班名称匹配表"]);

                }
                return m_McHelper;
            }
        }
        /// <summary>
        /// 取得电子标计算帮助类
        /// </summary>
        public IProjectCalctorHelper Calctor
        {
            get
            {
                if (m_Calctor == null)
                {
                    // Created on first access and reused for the lifetime of this exporter
                    // instance.
                    m_Calctor = new ProjectCalcHelper();

                }
                return m_Calctor;
            }
        }
        private IDocumentWorkspace m_Workspace;
        private IDocumentWorkspace Workspace { get => m_Workspace; set => m_Workspace = value; }
        private RaldaZa.QD2013.Model.Document m_ProjectDoc;
        public RaldaZa.QD2013.Model.Document ProjectDoc { get => m_ProjectDoc; set => m_ProjectDoc = value; }
        /// <summary>
        /// Returns the same readonly instance every time, so callers share and change one
        /// dictionary rather than a copy.
        /// </summary>
        private Dictionary<string, GcgkItem> gcgkItemDictionary
        {
            get { return _GcgkItemDictionary; }
        }

        public double ProjectTotal { get => m_ProjectTotal; set => m_ProjectTotal = value; }
        public int JjGfDate { get => m_JjGfDate; set => m_JjGfDate = value; }
        public bool IsExportYnDz { get => m_IsExportYnDz; set => m_IsExportYnDz = value; }
        public string Format { get => m_Format; set => m_Format = value; }
        public FjDzType DzLx { get => m_DzLx; set => m_DzLx = value; }



        public CsDzTypeHelper csDzTypeHelper = new CsDzTypeHelper();

        private readonly Dictionary<string, GcgkItem> _GcgkItemDictionary = new Dictionary<string, GcgkItem>();
        private double m_ProjectTotal;
        private int m_JjGfDate;
        private bool m_IsExportYnDz = false;
        private Dictionary<string, string> m_DicECode = new Dictionary<string, string>();
        private string m_Format;
        /// <summary>
        /// Default list type, which neither IsZbType nor IsTbType treats as a match.
        /// </summary>
        private FjDzType m_DzLx = FjDzType.标准投标清单;
    }
}
