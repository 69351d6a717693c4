/*
 * Reads and writes settings kept in an XML file whose root holds Section elements, each with V
 * children carrying name and value attributes, plus V elements directly under the root for entries
 * outside any section. The constructor loads the tree once, and every read and write works on that
 * in-memory tree; writes then save the whole tree back to ConfigPath. Typed reads format the
 * default as text, go through the matching ReadString, then parse, so a missing entry or an
 * unparsable value yields the caller's default. Typed writes format with ToString and funnel into
 * the two WriteString overloads. If loading failed, reads fall back to defaults or empty lists and
 * writes do nothing.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 通用配置文件
    /// </summary>
    public class ConfigX : IConfig
    {
        /// <summary>
        /// Root of the loaded document; assigned only in the constructor and null when loading
        /// threw, which every member checks before touching the tree.
        /// </summary>
        private readonly XElement _XElement;
        private string fName;
        private string fConfigPath;

        public ConfigX(string filePath)
        {
            // ConfigPath is set before the load so it is kept even when loading fails; later
            // writes save to it.
            ConfigPath = filePath;
            try
            {
                _XElement = RaldaZa.Framework.Core.XElementEx.Load(ConfigPath);
            }
            catch
            {
                // Any load failure is swallowed here, so a missing or malformed file is not
                // reported; the null root makes reads return defaults or empty lists and writes do
                // nothing.
                _XElement = null;
            }
        }

        /// <inheritdoc/>
        public string Name
        {
            get
            {
                return fName;
            }
            set
            {
                fName = value;
            }
        }

        /// <summary>
        /// Can be reassigned after construction; that does not reload the tree, it only changes
        /// where the next write saves it.
        /// </summary>
        public string ConfigPath
        {
            get
            {
                return fConfigPath;
            }
            set
            {
                fConfigPath = value;
            }
        }


        /// <summary>
        /// Exposes the live tree rather than a copy, so changes made through it are seen by later
        /// reads and are written out by the next write call.
        /// </summary>
        public XElement XmlElement
        {
            get
            {
                return _XElement;
            }
        }

        /// <inheritdoc/>
        public List<string> ReadSections()
        {
            // Returns an empty list when nothing was loaded; otherwise one name per Section
            // element directly under the root, in document order, duplicates included.
            List<string> l = new List<string>();
            if (_XElement != null)
            {
                IEnumerable<XElement> iel = from el in _XElement.Elements((XName)"Section")
                                            select el;
                l.AddRange(from item in iel select item.Attribute((XName)"name").Value);
            }
            return l;
        }

        /// <inheritdoc/>
        public List<string> ReadIdentsOfSection(string pSection)
        {
            List<string> l = new List<string>();
            if (_XElement != null)
            {
                // Section names are compared with ==, an ordinal case-sensitive match, and only
                // the first matching Section is used; an unknown section yields an empty list.
                IEnumerable<XElement> sectionEls = from el in _XElement.Elements((XName)"Section")
                                                   where el.Attribute((XName)"name").Value == pSection
                                                   select el;
                if (sectionEls.FirstOrDefault() == null)
                {
                    return l;
                }
                XElement sectionEl = sectionEls.FirstOrDefault();
                if (sectionEl != null)
                {
                    IEnumerable<XElement> identEls = from el in sectionEl.Elements((XName)"V")
                                                     select el;
                    l.AddRange(from item in identEls select item.Attribute((XName)"name").Value);
                }
            }
            return l;
        }

        /// <inheritdoc/>
        public bool ReadBool(string pSection, string pIdent, bool pDefault)
        {
            // A missing entry comes back as the default's ToString text, which then passes through
            // the same parser; if either the stored text or that fallback text fails to parse, the
            // catch returns pDefault unchanged. For example, with no entry and pDefault true, the
            // parser receives "True".
            string val = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return val.ToParseBool();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public bool ReadBool(string pIdent, bool pDefault)
        {
            // The overloads without a section read root-level V entries through ReadString(pIdent,
            // pDefault) and otherwise follow the same fallback pattern as their sectioned
            // counterparts.
            string val = ReadString(pIdent, pDefault.ToString());
            try
            {
                return val.ToParseBool();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public int ReadInt(string pSection, string pIdent, int pDefault)
        {
            // Same fallback pattern as ReadBool: a stored value such as "12" is handed to
            // ToParseInt, and any exception from it yields pDefault.
            string val = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return val.ToParseInt();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public int ReadInt(string pIdent, int pDefault)
        {
            string val = ReadString(pIdent, pDefault.ToString());
            try
            {
                return val.ToParseInt();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public double ReadDouble(string pSection, string pIdent, double pDefault)
        {
            // pDefault.ToString() formats with the current culture; both that fallback text and a
            // stored value go to ToParseDouble, and the catch keeps pDefault as the result when
            // parsing throws.
            string val = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return val.ToParseDouble();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public double ReadDouble(string pIdent, double pDefault)
        {
            string val = ReadString(pIdent, pDefault.ToString());
            try
            {
                return val.ToParseDouble();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public float ReadFloat(string pSection, string pIdent, float pDefault)
        {
            string val = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return val.ToParseFloat();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public float ReadFloat(string pIdent, float pDefault)
        {
            string val = ReadString(pIdent, pDefault.ToString());
            try
            {
                return val.ToParseFloat();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public DateTime ReadDateTime(string pSection, string pIdent, DateTime pDefault)
        {
            string val = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return val.ToParseDateTime();
            }
            catch
            {
                return pDefault;
            }

        }

        /// <inheritdoc/>
        public DateTime ReadDateTime(string pIdent, DateTime pDefault)
        {
            string val = ReadString(pIdent, pDefault.ToString());
            try
            {
                return val.ToParseDateTime();
            }
            catch
            {
                return pDefault;
            }

        }


        /// <inheritdoc/>
        public string ReadString(string pSection, string pIdent, string pDefault)
        {
            // Lookup is two-level: the first Section whose name equals pSection, then the first V
            // child in it whose name equals pIdent, both compared case-sensitively.
            if (_XElement != null)
            {
                IEnumerable<XElement> sectionEls = from el in _XElement.Elements((XName)"Section")
                                                   where el.Attribute((XName)"name").Value == pSection
                                                   select el;
                IEnumerable<XElement> cidentEls = null;
                // FirstOrDefault re-runs the deferred query each time it is called; cidentEls
                // stays null when the section is absent, which the check below relies on.
                if (sectionEls.FirstOrDefault() != null)
                {
                    XElement cSectionEl = sectionEls.FirstOrDefault();
                    cidentEls = from el in cSectionEl.Elements((XName)"V")
                                where el.Attribute((XName)"name").Value == pIdent
                                select el;
                }
                XElement cidentEL = null;
                if (cidentEls != null && cidentEls.FirstOrDefault() != null)
                {
                    cidentEL = cidentEls.FirstOrDefault();
                }
                try
                {
                    // A V element without a value attribute makes .Value throw on the null
                    // attribute, and the catch turns that into pDefault; a missing section or
                    // ident falls through to the final return.
                    if (cidentEL != null)
                    {
                        return cidentEL.Attribute((XName)"value").Value;
                    }
                }
                catch
                {
                    return pDefault;
                }
            }


            return pDefault;
        }

        /// <inheritdoc/>
        public string ReadString(string pSection, string pIdent, string pDefault, string pAttribute)
        {
            // Same two-level lookup as the three-argument overload, but returns the attribute
            // named by pAttribute, so extra attributes on a V element can be read; a missing
            // attribute yields pDefault through the catch.
            if (_XElement != null)
            {
                IEnumerable<XElement> sectionEls = from el in _XElement.Elements((XName)"Section")
                                                   where el.Attribute((XName)"name").Value == pSection
                                                   select el;
                IEnumerable<XElement> cidentEls = null;
                if (sectionEls.FirstOrDefault() != null)
                {
                    XElement cSectionEl = sectionEls.FirstOrDefault();
                    cidentEls = from el in cSectionEl.Elements((XName)"V")
                                where el.Attribute((XName)"name").Value == pIdent
                                select el;
                }
                XElement cidentEL = null;
                if (cidentEls != null && cidentEls.FirstOrDefault() != null)
                {
                    cidentEL = cidentEls.FirstOrDefault();
                }
                try
                {
                    if (cidentEL != null)
                    {
                        return cidentEL.Attribute((XName)pAttribute).Value;
                    }
                }
                catch
                {
                    return pDefault;
                }
            }
            return pDefault;
        }


        /// <inheritdoc/>
        public string ReadString(string pIdent, string pDefault)
        {
            if (_XElement != null)
            {
                // Root-level entries match names case-insensitively by upper-casing both sides
                // with the current culture, so "timeout" finds name="Timeout"; V elements inside
                // sections are not searched.
                IEnumerable<XElement> cidentEls = from el in _XElement.Elements((XName)"V")
                                                  where el.Attribute((XName)"name").Value.ToUpper() == pIdent.ToUpper()
                                                  select el;
                XElement cidentEL = null;
                if (cidentEls.FirstOrDefault() != null)
                {
                    cidentEL = cidentEls.FirstOrDefault();
                }

                try
                {
                    if (cidentEL != null)
                    {
                        return cidentEL.Attribute((XName)"value").Value;
                    }
                }
                catch
                {
                    return pDefault;
                }
            }


            return pDefault;
        }

        /// <inheritdoc/>
        public void WriteBool(string pSection, string pIdent, bool pValue)
        {
            // Each typed write formats with ToString, so bools are stored as "True" or "False" and
            // numbers and dates follow the current culture.
            WriteString(pSection, pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteBool(string pIdent, bool pValue)
        {
            WriteString(pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteInt(string pSection, string pIdent, int pValue)
        {
            WriteString(pSection, pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteInt(string pIdent, int pValue)
        {
            WriteString(pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteDouble(string pSection, string pIdent, double pValue)
        {
            WriteString(pSection, pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteDouble(string pIdent, double pValue)
        {
            WriteString(pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteFloat(string pSection, string pIdent, float pValue)
        {
            WriteString(pSection, pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteFloat(string pIdent, float pValue)
        {
            WriteString(pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteDateTime(string pSection, string pIdent, DateTime pValue)
        {
            WriteString(pSection, pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteDateTime(string pIdent, DateTime pValue)
        {
            WriteString(pIdent, pValue.ToString());
        }

        /// <inheritdoc/>
        public void WriteString(string pSection, string pIdent, string pValue)
        {
            if (_XElement != null)
            {
                try
                {
                    // Built up front as a template: its V child is used when only the ident is
                    // missing, and the whole element is inserted when the section is missing.
                    XElement sectionE = new XElement((XName)"Section",
                        new XAttribute((XName)"name", pSection), new XElement((XName)"V",
                        new XAttribute((XName)"name", pIdent), new XAttribute((XName)"value", pValue)
                        ));
                    XElement cSectioneEl = null;
                    XElement cIdenteEl = null;
                    // Matching here is case-sensitive and takes the first Section with that name,
                    // the same rule ReadString uses, so a value written here is the one those
                    // reads return.
                    IEnumerable<XElement> sectionEls = from el in _XElement.Elements((XName)"Section")
                                                       where el.Attribute((XName)"name").Value == pSection
                                                       select el;

                    //检查是否已存在节
                    if (sectionEls.FirstOrDefault() != null)
                    {
                        cSectioneEl = sectionEls.FirstOrDefault();
                        IEnumerable<XElement> identEls = from el in cSectioneEl.Elements((XName)"V")
                                                         where el.Attribute((XName)"name").Value == pIdent
                                                         select el;
                        //检查是否已存在标识符
                        if (identEls.FirstOrDefault() != null)
                        {
                            cIdenteEl = identEls.FirstOrDefault();
                        }
                    }

                    // Three cases: an existing V gets its value attribute replaced, a missing V is
                    // added to the existing section, and a missing section is created with the V
                    // inside.
                    if (cIdenteEl != null)
                    {//存在标识符，则更改
                        cIdenteEl.SetAttributeValue((XName)"value", pValue);
                    }
                    else
                    {//标识符不存在，则新建标识符
                        if (cSectioneEl != null)
                        {//存在节，则将标识符添加到节里面
                            // The template V already has a parent, and LINQ to XML copies an
                            // element that has a parent when it is added elsewhere, so the section
                            // receives a copy.
                            cSectioneEl.Add(sectionE.Elements((XName)"V").FirstOrDefault());
                        }
                        else
                        {//节不存在，则需新建节

                            IEnumerable<XElement> iel = from el in _XElement.Elements((XName)"Section")
                                                        select el;
                            // A new section goes right after the first existing Section, not at
                            // the end: with sections A and B, writing C gives A, C, B. With no
                            // sections it is appended to the root.
                            XElement c = iel.FirstOrDefault();
                            if (c != null)
                            {
                                c.AddAfterSelf(sectionE);
                            }
                            else
                            {
                                _XElement.Add(sectionE);
                            }
                        }
                    }
                }
                finally
                {
                    // Saving sits in finally, so the tree is written even when an edit above
                    // throws; the exception still reaches the caller after the save, unlike the
                    // root-level overload.
                    _XElement.Save(ConfigPath);
                }

                return;
            }


        }

        /// <inheritdoc/>
        public void WriteString(string pIdent, string pValue)
        {
            // An ident that does not already exist under the root is added there as a new V
            // element. The file is then saved.
            if (_XElement != null)
            {
                XElement cidentE = null;
                // Names are matched case-sensitively here, while ReadString(pIdent, pDefault)
                // ignores case; only direct V children of the root are considered.
                IEnumerable<XElement> cidentEls = from el in _XElement.Elements((XName)"V")
                                                  where el.Attribute((XName)"name").Value == pIdent
                                                  select el;
                if (cidentEls.FirstOrDefault() != null)
                {
                    cidentE = cidentEls.FirstOrDefault();
                }

                // Any exception from the edit or the save is swallowed, so the caller gets no sign
                // that the value was not persisted; a failed Add also skips the save.
                try
                {
                    if (cidentE != null)
                    {
                        cidentE.SetAttributeValue((XName)"value", pValue);
                    }
                    else
                    {
                        _XElement.Add(new XElement((XName)"V",
                            new XAttribute((XName)"name", pIdent), new XAttribute((XName)"value", pValue)));
                    }
                    _XElement.Save(ConfigPath);
                }
                catch
                {

                }

            }


        }




    }
}
