/*
 * Writes an export of a document workspace to a file for a DzExportBase subclass. ExportToFile
 * fills codeMap, records the isForYn flag on the instance, opens the target file and hands the
 * stream to the inherited ExportToStream. codeMap holds fixed code pairs, each string fetched by
 * numeric id. GetZylb turns a ration value into another string through an ordered chain of
 * comparisons. McHelper and Calctor are built on first read and then reused, and the remaining
 * members hold export state that other members read and set.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDCommon;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Document = RaldaZa.QD2013.Model.Document;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007 : DzExportBase
    {
        /// <summary>
        /// Callers choose the output path, and isForYn sets IsExportYnDz for the whole export.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportToFile(IDocumentWorkspace workspace, string filename, bool isForYn)
        {
            // Declared outside the try so the finally block can reach it. It stays null if the
            // FileStream constructor throws, and then there is nothing to close.
            FileStream fileStream = null;
            // The map is filled before the file is opened, so a failure here leaves any existing
            // file at that path untouched.
            this.InitCodeMap();
            // Kept on the instance rather than passed as an argument, so ExportToStream and
            // whatever it calls read the flag through IsExportYnDz.
            this.IsExportYnDz = isForYn;
            try
            {
                // FileMode.Create overwrites an existing file of that name, truncating it to zero
                // length, or creates a new one.
                fileStream = new FileStream(filename, FileMode.Create);
                this.ExportToStream(workspace, fileStream);
            }
            finally
            {
                // Closes the stream whether ExportToStream returns or throws, which releases the
                // file handle. Any exception still propagates to the caller.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        private bool isZb;

        public bool IsZb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isZb;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isZb = value;
            }
        }

        private System.Collections.Hashtable extraTable;

        /// <summary>
        /// Each entry pairs a key string with a value string, both looked up by numeric id.
        /// Dictionary.Add throws ArgumentException on a key already present, so every key added
        /// here and by FillExtraItems must be distinct. Values may repeat: the third and eighth
        /// entries both use value id 283462.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitCodeMap()
        {
            this.codeMap.Add(EncryptedStrings.Get(283302), EncryptedStrings.Get(283342));
            this.codeMap.Add(EncryptedStrings.Get(283362), EncryptedStrings.Get(283402));
            this.codeMap.Add(EncryptedStrings.Get(283422), EncryptedStrings.Get(283462));
            this.codeMap.Add(EncryptedStrings.Get(283482), EncryptedStrings.Get(283522));
            this.codeMap.Add(EncryptedStrings.Get(283542), EncryptedStrings.Get(283586));
            this.codeMap.Add(EncryptedStrings.Get(283606), EncryptedStrings.Get(269774));
            this.codeMap.Add(EncryptedStrings.Get(283656), EncryptedStrings.Get(269714));
            this.codeMap.Add(EncryptedStrings.Get(283696), EncryptedStrings.Get(283462));
            this.codeMap.Add(EncryptedStrings.Get(283736), EncryptedStrings.Get(269814));
            this.codeMap.Add(EncryptedStrings.Get(283780), EncryptedStrings.Get(269754));
            this.codeMap.Add(EncryptedStrings.Get(283834), EncryptedStrings.Get(269734));
            this.codeMap.Add(EncryptedStrings.Get(283878), EncryptedStrings.Get(283946));
            this.codeMap.Add(EncryptedStrings.Get(283966), EncryptedStrings.Get(269854));
            this.codeMap.Add(EncryptedStrings.Get(284010), EncryptedStrings.Get(269834));
            this.codeMap.Add(EncryptedStrings.Get(284062), EncryptedStrings.Get(269874));
            // Receives the same dictionary between the two blocks of fixed entries, so anything it
            // adds must not collide with keys added before or after this call.
            this.FillExtraItems(this.codeMap);
            this.codeMap.Add(EncryptedStrings.Get(284108), EncryptedStrings.Get(270010));
            this.codeMap.Add(EncryptedStrings.Get(284146), EncryptedStrings.Get(270030));
            this.codeMap.Add(EncryptedStrings.Get(284188), EncryptedStrings.Get(269930));
            this.codeMap.Add(EncryptedStrings.Get(284226), EncryptedStrings.Get(269950));
            this.codeMap.Add(EncryptedStrings.Get(284268), EncryptedStrings.Get(270050));
            this.codeMap.Add(EncryptedStrings.Get(284312), EncryptedStrings.Get(269970));
            this.codeMap.Add(EncryptedStrings.Get(284362), EncryptedStrings.Get(269990));
        }

        private RaldaZa.QD2013.QDCommon.McMatchHelper mcHelper;

        public RaldaZa.QD2013.QDCommon.McMatchHelper McHelper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The ?? with assignment builds the helper on the first read and returns the
                // cached instance afterwards. The resource is cast straight to string, so a
                // resource of another type throws InvalidCastException on that first read.
                return this.mcHelper ?? (this.mcHelper = new RaldaZa.QD2013.QDCommon.McMatchHelper((string)this.GetResource(EncryptedStrings.Get(254256))));
            }
        }

        private RaldaZa.QD2013.PrjCalc.IProjectCalctorHelper calctor;

        public RaldaZa.QD2013.PrjCalc.IProjectCalctorHelper Calctor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Created on first read and reused on every later read.
                if (this.calctor == null)
                {
                    this.calctor = new RaldaZa.QD2013.PrjCalc.ProjectCalcHelper();
                }
                return this.calctor;
            }
        }

        /// <summary>
        /// Starts null and changes only through SetWorkspace. ExportToFile passes its workspace
        /// argument straight to ExportToStream and does not store it here.
        /// </summary>
        private IDocumentWorkspace workspace = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDocumentWorkspace GetWorkspace()
        {
            return this.workspace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetWorkspace(IDocumentWorkspace value)
        {
            this.workspace = value;
        }

        private Document projectDoc = null;

        public Document ProjectDoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.projectDoc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.projectDoc = value;
            }
        }

        /// <summary>
        /// readonly fixes only the reference. GetGcgkItems returns this same instance, so entries
        /// added through it are seen by every caller.
        /// </summary>
        private readonly Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> gcgkItems = new Dictionary<string, RaldaZa.QD2013.Model.GcgkItem>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> GetGcgkItems()
        {
            return this.gcgkItems;
        }

        private double projectTotal;

        public double ProjectTotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.projectTotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.projectTotal = value;
            }
        }

        public CsDzTypeHelper csDzTypeHelper;

        private int jjGfDate;

        public int JjGfDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.jjGfDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.jjGfDate = value;
            }
        }

        private bool isExportYnDz;

        public bool IsExportYnDz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isExportYnDz;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isExportYnDz = value;
            }
        }

        private Dictionary<string, string> codeMap;

        /// <summary>
        /// Tests the ration against fifteen fixed strings in order, and the first equal one picks
        /// the result. The == operator compares ordinally and case-sensitively, so a value that
        /// differs only in case matches nothing. For example, a ration equal to string 172036
        /// returns string 172044.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetZylb(string ration)
        {
            if (string.IsNullOrEmpty(ration))
            {
                return "";
            }
            // Starts empty, so a ration that matches none of the branches falls through and
            // returns an empty string, the same as null or empty input.
            string result = "";
            if (ration == EncryptedStrings.Get(171968))
            {
                result = EncryptedStrings.Get(171982);
            }
            else if (ration == EncryptedStrings.Get(174426))
            {
                result = EncryptedStrings.Get(254324);
            }
            else if (ration == EncryptedStrings.Get(284404))
            {
                result = EncryptedStrings.Get(254342);
            }
            else if (ration == EncryptedStrings.Get(172036))
            {
                result = EncryptedStrings.Get(172044);
            }
            else if (ration == EncryptedStrings.Get(172056))
            {
                result = EncryptedStrings.Get(172064);
            }
            else if (ration == EncryptedStrings.Get(172076))
            {
                result = EncryptedStrings.Get(172084);
            }
            else if (ration == EncryptedStrings.Get(172100))
            {
                result = EncryptedStrings.Get(172108);
            }
            else if (ration == EncryptedStrings.Get(172124))
            {
                result = EncryptedStrings.Get(172136);
            }
            else if (ration == EncryptedStrings.Get(172156))
            {
                result = EncryptedStrings.Get(172166);
            }
            else if (ration == EncryptedStrings.Get(172180))
            {
                result = EncryptedStrings.Get(172188);
            }
            else if (ration == EncryptedStrings.Get(172200))
            {
                result = EncryptedStrings.Get(172208);
            }
            else if (ration == EncryptedStrings.Get(284416))
            {
                result = EncryptedStrings.Get(266288);
            }
            else if (ration == EncryptedStrings.Get(284424))
            {
                result = EncryptedStrings.Get(269092);
            }
            else if (ration == EncryptedStrings.Get(172004))
            {
                result = EncryptedStrings.Get(166676);
            }
            else if (ration == EncryptedStrings.Get(284432))
            {
                result = EncryptedStrings.Get(284440);
            }
            // Only one branch can assign, so the result is either one mapped string or the initial
            // empty string.
            return result;
        }
    }
}
