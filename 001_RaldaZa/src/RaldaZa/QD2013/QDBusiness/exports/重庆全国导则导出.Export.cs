/*
 * Maps project resource and fee categories to export codes and prepares the figures an export
 * reads. ExportToFile creates or overwrites the target file, hands the stream to ExportToStream
 * and closes it even if the export throws. ExPort_Init fills ProjectTotal and ProjectScale from
 * ProjectDoc, so ProjectDoc must be assigned before it runs. GetZylb turns a resource category
 * into a two-digit code, and ResetZylbForDxgc turns that code, or a named fee key, into a longer
 * code; unmatched input gives an empty string in both.
 */
using System.Collections.Generic;
using System.IO;
using RaldaZa.QD2013.Model;
using DevExpress.XtraPrinting;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.PrjCalc;
using DevExpress.XtraSpreadsheet;


namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {

        public double ProjectTotal { get; set; }
        public double ProjectScale { get; set; }
        RaldaZa.QD2013.PrjCalc.IProjectCalctorHelper _Calctor;
        /// <summary>
        /// Created on first access and reused afterwards, so every caller of this instance shares
        /// one calculator.
        /// </summary>
        public RaldaZa.QD2013.PrjCalc.IProjectCalctorHelper Calctor
        {
            get
            {
                if (_Calctor == null)
                    _Calctor = new ProjectCalcHelper();
                return _Calctor;
            }
        }


        McMatchHelper _McHelper;
        /// <summary>
        /// Lazily built on first use, with its table name taken from IniHelper.MCTableNamecgzb.
        /// </summary>
        public McMatchHelper McHelper
        {
            get
            {
                if (_McHelper == null)
                    _McHelper = new McMatchHelper(IniHelper.MCTableNamecgzb);
                return _McHelper;
            }
        }
        IDocumentWorkspace workspace;

        Model.Document _ProjectDoc;
        public Model.Document ProjectDoc
        {
            get { return _ProjectDoc; }
            set { _ProjectDoc = value; }
        }

        readonly Dictionary<string, GcgkItem> ProjectTotals = new Dictionary<string, GcgkItem>();

        #region ExportToFile
        public void ExportToFile(IDocumentWorkspace workspace, string filename)
        {
            // FileMode.Create truncates an existing file, so a failed export can leave a partly
            // written file behind.
            FileStream stream = new FileStream(filename, System.IO.FileMode.Create);
            try
            {
                ExportToStream(workspace, stream);
            }
            finally
            {
                // Closing in finally releases the file handle whether or not ExportToStream
                // succeeds.
                if (stream != null)
                    stream.Close();
            }
        }

        #endregion
        #region  输出之前的初始化
        public void ExPort_Init()
        {
            #region 计算 工程概况
            // Reads ProjectDoc directly, so calling this before ProjectDoc is set throws a
            // NullReferenceException.
            ProjectTotal = ProjectDoc.SumJe();
            // The raw scale is rounded according to the "HBJJFW" setting, so the stored value
            // already matches that rounding.
            ProjectScale = Calctor.RoundByXmlSet(Calctor.ProjectScale.Value, "HBJJFW", -1);
            #endregion


        }
        #endregion
        /// <summary>
        /// Both "1" and "Z" give "01". The three HBJJGlobal cost-type constants give "06" to "08",
        /// and any other input gives "". For example, "7" yields "04", which ResetZylbForDxgc then
        /// turns into "40000".
        /// </summary>
        public string GetZylb(string ration)
        {
            //人材机类别：1 人工，2 材料，3 机械；6甲供材料；7 主要材料；8 设备 ; 15 未计价材料 ; 11 乙供材料  18 甲供预算定额材（已废弃）
            switch (ration)
            {
                case "1":
                    return "01";
                case "Z":
                    return "01";
                case "2":
                    return "02";
                case "3":
                    return "03";
                case "7":
                    return "04";
                case "8":
                    return "05";
                case "11":
                    return "09";
                case "6":
                    return "10";
                case "15":
                    return "41";
                case HBJJGlobal.CostTypeJzj:
                    return "06";
                case HBJJGlobal.CostTypeGlf:
                    return "07";
                case HBJJGlobal.CostTypeQdf:
                    return "08";
                default:
                    return "";
            }
        }

        // 不同工项的类别代码不相同
        public string ResetZylbForDxgc(string zylb)
        {
            // Takes GetZylb's two-digit output or a fee key such as "GCBZJ". For example, "09"
            // (from category "11") becomes "21000".
            switch (zylb)
            {

                // Keeps the empty code empty, so a category GetZylb did not recognise still maps
                // to "".
                case "":
                    return "";
                #region 人材机
                case "01":
                    return "10000";
                case "02":
                    return "20000";
                case "03":
                    return "30000";
                case "04":
                    return "40000";
                case "05":
                    return "50000";
                case "06":
                    return "60000";
                case "07":
                    return "80000";
                case "08":
                    return "90000";
                case "09":
                    return "21000";
                case "10":
                    return "21900";
                case "41":
                    return "22000";
                #endregion
                #region 其他费用
                // Named fee keys skip GetZylb and map straight to seven-digit codes.
                case "其他费用":
                    return "1000000";
                case "GCCZFY":
                    return "300000";
                case "FBFXMFY":
                    return "200000";
                case "AQWMSGF":
                    return "1004001";
                case "YZJCSYF":
                    return "4001001";
                case "JSDWGLYYJFY":
                    return "4004001";
                case "SJFY":
                    return "4006001";
                case "JDJCSYF":
                    return "4007001";
                case "GCBXF":
                    return "4008001";
                case "LXDKGGLRRQSXCYDSXF":
                    return "4001002";
                case "ZXFY":
                    return "4003001";
                case "GCBZJ":
                    return "4004008";
                case "FBFXYSF":
                    return "4005002";
                case "YTGGFJTSF":
                    return "4005003";
                case "WSYGGXXGXCXFY":
                    return "4005014";
                case "GZS":
                    return "4001020";
                #endregion
                // Any code not listed falls through to the empty-string return below.
                default:
                    break;

            }

            return "";
        }
    }
}
