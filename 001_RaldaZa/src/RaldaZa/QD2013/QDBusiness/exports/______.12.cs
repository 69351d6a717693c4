/*
 * Writes a project export to a named file and holds the state the export works from: the project
 * document, a workspace, an export kind, a row counter and a map of GcgkItem entries. A shared XML
 * configuration is read from the custom library folder on first use and then cached for every
 * instance, and a calculation helper is built on first use. Two properties supply key-to-target
 * tables for the 综合概算 and 单位工程概算 tables, keyed by codes such as gclxh021. ExportToFile records the
 * kind, opens the file and hands the open stream to ExportToStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RaldaZa.Win32Api;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using System.Xml.Linq;
using RaldaZa.QD2013.PrjCalc.Report;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDBusiness.预算书.excelreport;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出 : DzExportBase
    {
        /// <summary>
        /// Exposed through ProjectDoc with no checks, so it stays null until a caller assigns it.
        /// </summary>
        private RaldaZa.QD2013.Model.Document _projectDoc;

        private IDocumentWorkspace Bwork;

        /// <summary>
        /// Holds whatever string ExportToFile was given, null included.
        /// </summary>
        private string _kind;

        /// <summary>
        /// Under serialization this field is skipped, so a restored instance comes back with it
        /// null and Calctor then builds a new helper.
        /// </summary>
        [NonSerialized]
        private RaldaZa.QD2013.PrjCalc.IProjectCalctorHelper _calctor;

        /// <summary>
        /// Static, so one loaded configuration is shared by all instances for the life of the
        /// process.
        /// </summary>
        private static XElement _config;

        private int _rowIndex;

        /// <summary>
        /// Readonly only fixes the reference, which can be set only during construction; entries
        /// can still be added or removed.
        /// </summary>
        private readonly Dictionary<string, GcgkItem> map;

        public Document ProjectDoc
        {
            get
            {
                return this._projectDoc;
            }
            set
            {
                this._projectDoc = value;
            }
        }

        private IDocumentWorkspace Workspace
        {
            get
            {
                return this.Bwork;
            }
            set
            {
                this.Bwork = value;
            }
        }

        private string Kind
        {
            get
            {
                return this._kind;
            }
            set
            {
                this._kind = value;
            }
        }

        public RaldaZa.QD2013.PrjCalc.IProjectCalctorHelper Calctor
        {
            get
            {
                // A ProjectCalcHelper is created only when no helper is held yet, so repeated
                // reads return the same object.
                if (this._calctor == null)
                {
                    this._calctor = new ProjectCalcHelper();
                }
                return this._calctor;
            }
        }

        private static XElement Config
        {
            get
            {
                // If XElement.Load throws here, for a missing or malformed file, _config stays
                // null and the next access tries the load again.
                if (重庆导则导出._config == null)
                {
                    // The file name is joined onto Project.CustomLibDir, so the file must sit in
                    // that folder.
                    重庆导则导出._config = XElement.Load(Path.Combine(Project.CustomLibDir, "重庆导则.config.xml"));
                }
                return 重庆导则导出._config;
            }
        }

        /// <summary>
        /// 建设项目综合概算表
        /// </summary>
        private Dictionary<string, string> 重庆综合概算表
        {
            get
            {
                // A new dictionary is built on every read, so changes a caller makes to it never
                // reach later reads. The initializer adds each pair in turn and throws
                // ArgumentException on a repeated key, so keys must stay distinct. Targets are
                // matched by key, not by position: gclxh064 goes to f41 while gclxh063 goes to
                // f42.
                return new Dictionary<string, string>()
                {
                    {"gclxh021","f3" },
                    {"gclxh022","f4" },
                    {"gclxh023","f5" },
                    {"gclxh024","f6" },
                    {"gclxh025","f7" },
                    {"gclxh026","f8" },
                    { "gclxh027","f9"},
                    { "gclxh028","f10"},
                    { "gclxh029","f11"},
                    { "gclxh030","f12"},
                    { "gclxh031","f13"},
                    { "gclxh032","f14"},
                    { "gclxh035","f15"},
                    { "gclxh036","f16"},
                    { "gclxh037","f17"},
                    { "gclxh038","f18"},
                    { "gclxh040","f19"},
                    { "gclxh041","f20"},
                    { "gclxh044","f21"},
                    { "gclxh045","f22"},
                    { "gclxh046","f23"},
                    { "gclxh047","f24"},
                    { "gclxh048","f26"},
                    { "gclxh049","f27"},
                    { "gclxh050","f28"},
                    { "gclxh051","f30"},
                    { "gclxh052","f31"},
                    { "gclxh053","f32"},
                    { "gclxh054","f33"},
                    { "gclxh055","f34"},
                    { "gclxh056","f35"},
                    { "gclxh057","f36"},
                    { "gclxh058","f37"},
                    { "gclxh059","f38"},
                    { "gclxh060","f39"},
                    { "gclxh062","f40"},
                    { "gclxh064","f41"},
                    { "gclxh063","f42"},
                    { "gclxh001","f43"},
                    { "gclxh002","f44"},
                    { "gclxh004","f46"},
                    { "gclxh065","f47"},
                    { "gclxh067","f48"},
                    { "gclxh068","f49"},
                    { "gclxh070","f50"},
                    { "gclxh071","f51"},
                    { "gclxh072","f52"},
                    { "gclxh073","f53"},
                    { "gclxh075","f55"},
                    { "gclxh076","f56"},
                    { "gclxh077","f57"},
                    { "gclxh078","f58"},
                    { "gclxh079","f59"},
                    { "gclxh081","f60"},
                    { "gclxh082","f61"},
                    { "gclxh083","f62"},
                    { "gclxh084","f63"},
                    { "gclxh085","f65"},
                    { "zjxh084","f67"},
                    { "zjxh085","f68"},
                    { "zjxh086","f69"},
                    { "zjxh087","f70"},
                    { "zjxh088","f71"},
                    { "zjxh089","f72"},
            };
            }
        }

        /// <summary>
        /// 单位工程概算表
        /// </summary>
        private Dictionary<string, string> 重庆单位工程概算表
        {
            // The first two keys map to text labels, and the remaining keys map to d3 through d29,
            // each used once.
            get
            {
                // Also rebuilt on each access. Each key has a target of its own, so no cell is
                // written by two keys.
                return new Dictionary<string, string>()
                {
                    {"gclxh021","筑炉工程(非标准古建)" },
                    {"gclxh022","筑炉工程(非标准古建)定额一" },
                    { "gclxh023","d3"},
                    { "gclxh024","d4"},
                    { "gclxh025","d5"},
                    { "gclxh026","d6"},
                    { "gclxh027","d7"},
                    { "gclxh028","d8"},
                    { "gclxh029","d9"},
                    { "gclxh030","d10"},
                    { "gclxh031","d11"},
                    { "gclxh032","d12"},
                    { "gclxh035","d13"},
                    { "gclxh036","d14"},
                    { "gclxh037","d15"},
                    { "gclxh038","d16"},
                    { "gclxh040","d17"},
                    { "gclxh048","d18"},
                    { "gclxh049","d19"},
                    { "gclxh050","d20"},
                    { "gclxh051","d21"},
                    { "gclxh052","d22"},
                    { "gclxh053","d23"},
                    { "gclxh055","d24"},
                    { "gclxh056","d25"},
                    { "gclxh057","d26"},
                    { "gclxh058","d27"},
                    { "gclxh059","d28"},
                    { "gclxh086","d29"},
            };
            }
        }

        private int RowIndex
        {
            get
            {
                return this._rowIndex;
            }
            set
            {
                this._rowIndex = value;
            }
        }

        public void ExportToFile(IDocumentWorkspace workspace, string filename, string kind)
        {
            // Kind is stored before the file is opened, so it is already set while ExportToStream
            // runs.
            this.Kind = kind;
            // FileMode.Create makes a new file or empties an existing one, so any earlier content
            // is lost even if the export then fails.
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
                // The workspace argument is passed straight on; the Workspace property is not set
                // here. The using block closes the stream even when ExportToStream throws, which
                // can leave a partly written file.
                this.ExportToStream(workspace, stream);
            }
        }
    }
}
