/*
 * Holds the per-export state of a partial export class and some small helpers around it.
 * ExportToFile creates the output file and passes the open stream to ExportToStream. ExPort_Init
 * reads ProjectDoc and a project-summary value, and stores the results in the fields behind
 * ProjectTotal and ProjectScale, so ProjectDoc must be assigned before it runs. Calctor and
 * McHelper create their helper object on the first read and reuse it after that. GetZylb and
 * ResetZylbForDxgc translate category strings by comparing them, in order, with looked-up string
 * constants, and several outputs of GetZylb are inputs that ResetZylbForDxgc recognises.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDCommon;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Backs ProjectTotal. ExPort_Init fills it from ProjectDoc.SumJe(), and until then it
        /// holds whatever was last set, 0 by default.
        /// </summary>
        private double 项目总价; 
        /// <summary>
        /// Backs ProjectScale. ExPort_Init fills it from GetGcgkValue, passing -1 as the second
        /// argument.
        /// </summary>
        private double 建安费占总建安费比例; 
        /// <summary>
        /// Stays null until the first read of Calctor, which creates it.
        /// </summary>
        private IProjectCalctorHelper 实例费用计算器; 
        /// <summary>
        /// Stays null until the first read of McHelper, which creates and caches it.
        /// </summary>
        private McMatchHelper 定额匹配; 
        private IDocumentWorkspace 编辑器; 
        private Document 工程文件; 
        /// <summary>
        /// Marked readonly, so only a constructor or field initializer can set it. GcgkItems
        /// exposes it for reading only.
        /// </summary>
        private readonly Dictionary<string, GcgkItem> 工程概况数据; 
        public double ProjectTotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 项目总价;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                项目总价 = value;
            }
        }

        public double ProjectScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 建安费占总建安费比例;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                建安费占总建安费比例 = value;
            }
        }

        /// <summary>
        /// Creates a ProjectCalcHelper on the first read and returns that same instance on every
        /// later read, unless the field is replaced elsewhere.
        /// </summary>
        public IProjectCalctorHelper Calctor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (实例费用计算器 == null)
                {
                    实例费用计算器 = new ProjectCalcHelper();
                }
                return 实例费用计算器;
            }
        }

        public McMatchHelper McHelper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The ?? operator assigns the new McMatchHelper to the field and returns it in one
                // step, so later reads skip construction. The McMatchHelper is built from the
                // result of ResolveMatchSource, cast to string.
                return 定额匹配 ?? (定额匹配 = new McMatchHelper((string)ResolveMatchSource(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254256))));
            }
        }

        private IDocumentWorkspace Workspace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 编辑器;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                编辑器 = value;
            }
        }

        public Document ProjectDoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 工程文件;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                工程文件 = value;
            }
        }

        private Dictionary<string, GcgkItem> GcgkItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 工程概况数据;
            }
        }

        /// <summary>
        /// The workspace argument is passed straight to ExportToStream, and the Workspace property
        /// is not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportToFile(IDocumentWorkspace workspace, string filename)
        {
            // FileMode.Create replaces an existing file or creates a new one. The using block
            // closes the stream even if ExportToStream throws, which can leave a partly written
            // file behind.
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
                ExportToStream(workspace, stream);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExPort_Init()
        {
            // Reads ProjectDoc without checking it for null, so callers must assign ProjectDoc
            // before calling this method.
            ProjectTotal = ProjectDoc.SumJe();
            // The -1 passed to GetGcgkValue is handed on as its second argument.
            ProjectScale = GetGcgkValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(255160), -1);
        }

        /// <summary>
        /// Maps a ration string to a category string by comparing it with each looked-up constant
        /// in turn. The first equal match decides the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetZylb(string ration)
        {
            // A null or empty input returns an empty string straight away, without doing any
            // lookups.
            if (string.IsNullOrEmpty(ration))
            {
                return "";
            }
            // Stays empty when no branch matches, so an unknown ration returns "" in the same way
            // as an empty input.
            string result = "";
            if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(171968))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(171982);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174426))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254324);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254342);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172064);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172084);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172100))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172108);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172124))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172136);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172156))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172166);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172180))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172188);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172200))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172208);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174502) || ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174510))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256164);
            }
            else if (ration == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172248))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172256);
            }
            // String == in C# compares ordinally and is case-sensitive, so an input that differs
            // only in letter case or surrounding spaces falls through to "".
            return result;
        }

        /// <summary>
        /// Translates a category string into another value through a chain of early returns,
        /// checked in the order written. Several of its keys are outputs of GetZylb. For example, a
        /// ration matching the 174502 constant becomes the 256164 constant in GetZylb, and that
        /// value turns into the 266232 constant here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ResetZylbForDxgc(string zylb)
        {
            // A null or empty input gives "", the same result as an input that no branch
            // recognises.
            if (string.IsNullOrEmpty(zylb))
            {
                return "";
            }
            // The key here is the value GetZylb returns for its first branch, so the result of
            // GetZylb can be passed in directly.
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(171982))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167996);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172108))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168004);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172044))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168012);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172064))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168020);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172084))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168028);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266288))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168036);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172166))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168044);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172136))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168052);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172188))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168060);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266300))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266208);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266312))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67216);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266324))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266216);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266338))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266224);
            }
            // The key here is the value GetZylb shares between its two-input branch, so both of
            // those rations end up at the same result here.
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256164))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266232);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266370))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266240);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266386))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266248);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266398))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266256);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174436))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266264);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266410))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266272);
            }
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266420))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266280);
            }
            // This key is not produced by GetZylb, so it can only come from some other source of
            // category strings.
            if (zylb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180592))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183762);
            }
            // An unrecognised category gives "" rather than echoing the input back, so callers
            // cannot tell an unknown category apart from an empty one.
            return "";
        }
    }
}
