/*
 * 类对象树状结构
 * 
 * 树状类别、工程树类别等
 * 
 * 
 * 
 * */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
    /// <summary>
    /// 目录
    /// </summary>
    [Serializable]
    public class Catalog
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Catalog()
        {
            // Starting with an empty list lets callers add children without a null check;
            // XmlSerializer also builds objects through this constructor, so a deserialized
            // Catalog has an empty child list rather than null.
            ChildCatalogs = new List<Catalog>();
        }


        /// <summary>
        /// XmlSerializer skips this list, so XML output carries each catalog flat with its ParentID
        /// and never nests children; any child list is lost in XML and comes back empty.
        /// </summary>
        [XmlIgnore]
        public List<Catalog> ChildCatalogs { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Idx and ParentID are nullable, so an unset value stays null, while ID is a plain int
        /// that defaults to 0.
        /// </summary>
        public int? Idx { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Dq { get; set; }
        public int? ParentID { get; set; }
        public string Notes { get; set; }
    }

    /// <summary>
    /// 工程信息--的实体类
    /// </summary>
    [Serializable]
    public class Listing
    {
        /// <summary>
        /// Each private field backs exactly one public property below; the properties are plain
        /// pass-throughs with no checks, so any value, including null strings, is stored as given.
        /// </summary>
        private int IdField;

        private int? IdxField;

        /// <summary>
        /// 编号
        /// </summary>
        private string BHField;

        /// <summary>
        /// 名称
        /// </summary>
        private string MCField;

        /// <summary>
        /// 单位
        /// </summary>
        private string DWField;

        /// <summary>
        /// 价格标准id
        /// </summary>
        private int? CatalogIDField;

        /// <summary>
        /// 专业id
        /// </summary>
        private int? ZYIDField;

        /// <summary>
        /// 地区
        /// </summary>
        private string DQField;

        /// <summary>
        /// 备注
        /// </summary>
        private string NotesField;

        /// <summary>
        /// Unlike the nullable id fields above, ZJIDField is a plain int, so an unset value reads
        /// as 0 rather than null.
        /// </summary>
        private int ZJIDField;

        private string JSGZField;

        /// <summary>
        /// 拼音码
        /// </summary>
        private string PYMField;

        #region Model

        /// <summary>
        /// 构造函数
        /// </summary>
        public Listing()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public int ID
        {
            set { IdField = value; }
            get { return IdField; }
        }

        

        /// <summary>
        /// 单价标准ID
        /// </summary>
        public int? CatalogID
        {
            // CatalogID is nullable, so a listing can hold no catalog reference at all; nothing
            // here checks that a set value matches an existing Catalog.ID.
            set { CatalogIDField = value; }
            get { return CatalogIDField; }
        }


        /// <summary>
        /// 
        /// </summary>
        public int? Idx
        {
            set { IdxField = value; }
            get { return IdxField; }
        }


        /// <summary>
        /// 专业ID
        /// </summary>
        public int? ZYID
        {
            set { ZYIDField = value; }
            get { return ZYIDField; }
        }


        /// <summary>
        /// 地区
        /// </summary>
        public string DQ
        {
            set { DQField = value; }
            get { return DQField; }
        }


        /// <summary>
        /// 备注
        /// </summary>
        public string Notes
        {
            set { NotesField = value; }
            get { return NotesField; }
        }

        public int ZJID
        {
            get { return ZJIDField; }
            set { ZJIDField = value; }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string BH
        {
            get { return BHField; }
            set { BHField = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string MC
        {
            get { return MCField; }
            set { MCField = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string DW
        {
            get { return DWField; }
            set { DWField = value; }
        }
        public string JSGZ
        {
            get { return JSGZField; }
            set { JSGZField = value; }
        }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PYM
        {
            get { return PYMField; }
            set { PYMField = value; }
        }
        /// <summary>
        /// QdTz has no named backing field in this class and is left out of XmlSerializer output;
        /// XmlIgnore does not affect the field-based serialization that [Serializable] allows, so
        /// that path still carries it.
        /// </summary>
        [XmlIgnore]
        public string QdTz { get; set; }

        #endregion 获取 数据

    }
}
