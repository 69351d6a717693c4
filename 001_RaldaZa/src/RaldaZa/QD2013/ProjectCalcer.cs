using System;
using System.Linq;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 文档工作区的工程计算器（IDocumentWorkspace.Calcer）：交给工程计算器 ProjectCalctorOfDw 计算工作区的文档
    /// </summary>
    public class ProjectCalcer : ICalcer
    {
        private readonly IDocumentWorkspace workspace;
        private readonly ProjectCalctorOfDw calctor;
        private ProjectCalctorForYg ygCalctor;

        public ProjectCalcer(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
            calctor = new ProjectCalctorOfDw(new PrjectRule(), new HlTotalRuleTable());
        }

        //导出等处用的工程计算帮助
        public IProjectCalctorHelper Helper => calctor;

        private Document Document => workspace.Document;

        //验工（进度）文档由验工计算器计算各期
        private ProjectCalctorForYg YgCalctor
        {
            get
            {
                if (Document == null || Document.DocumentType != DocumentType.dtYanGong)
                    return null;
                return ygCalctor ?? (ygCalctor = new ProjectCalctorForYg(new PrjectRule(), new HlTotalRuleTable()));
            }
        }

        public void Calc(CalcType type, bool force)
        {
            if (type == CalcType.Project)
                CalcProject(force);
        }

        //整个文档：各目录由下而上，调整各目录金额，再算文档自己（其下各目录已算过）
        public void CalcProject(bool force)
        {
            if (Document == null)
                return;
            Global.CurDocument = Document;
            if (YgCalctor != null)
            {
                YgCalctor.Calc(Document, force);
                return;
            }
            calctor.Calc(Document, force);
            CalcCatalog(Document, false);
        }

        //当前目录（连同其下级目录）
        public void CalcActiveCatalog(bool force)
        {
            GcCatalog catalog = workspace.ActiveCatalog;
            if (catalog == null || catalog is Document)
                CalcProject(force);
            else
                CalcCatalog(catalog, force);
        }

        private void CalcCatalog(GcCatalog catalog, bool force)
        {
            Global.CurDocument = Document;
            if (YgCalctor != null)
            {
                YgCalctor.Calc(catalog, force);
                return;
            }
            bool old = calctor.ForceCalc;
            try
            {
                calctor.ForceCalc = force;
                calctor.DoCalcGcCatalog(catalog);
            }
            catch (Exception e)
            {
                ExceptionHelper.HandleException(e);
            }
            finally
            {
                calctor.ForceCalc = old;
            }
        }

        //当前目录及其上级各目录的金额
        public void CalcRelationActiveCatalog(bool force)
        {
            CalcActiveCatalog(force);
            if (workspace.ActiveCatalog != null && !(workspace.ActiveCatalog is Document))
                CalcProject(false);
        }

        public void CalcElement(Element element, bool force)
        {
            Global.CurDocument = Document;
            if (YgCalctor != null)
                YgCalctor.Calc(element, force);
            else
                calctor.Calc(element, force);
        }

        //当前目录的各项目列表
        public void CalcTopXm()
        {
            GcCatalog catalog = workspace.ActiveCatalog ?? Document;
            if (catalog == null)
                return;
            foreach (XmList list in catalog.XmLists)
            {
                if (YgCalctor != null)
                    YgCalctor.Calc(list, false);
                else
                    calctor.Calc(list, false);
            }
        }

        public double CalcExp(string expression)
        {
            return calctor.CalcExp(expression);
        }

        //公式中的名称取当前目录的计算值
        public double CalcValue(string formula)
        {
            GcCatalog catalog = workspace.ActiveCatalog ?? Document;
            ICalcedInfo info = catalog == null ? null : catalog.CalcedInfo;
            return CalcUtils.Calculate(formula, name => info == null ? 0d : info.GetDouble(name));
        }

        public FyTable CalcZhdjByXmItem(XmItem xmItem)
        {
            return YgCalctor != null ? YgCalctor.CalcZhdjByXmItem(xmItem) : calctor.CalcZhdjByXmItem(xmItem);
        }
    }
}
