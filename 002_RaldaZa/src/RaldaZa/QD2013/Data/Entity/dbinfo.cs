/*
 * Serializable record of package metadata with auto-properties only; because it is partial, other
 * declarations of dbinfo can add members to the same class.
 */
using System;

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 表示数据包信息的实体类
    /// </summary>
    [Serializable]
    public partial class dbinfo
    {
        /// <summary>
        /// C# is case-sensitive, so this class is a separate type from the DBInfo that ResourceInfo
        /// collects.
        /// </summary>
        public int ID { get; set; }
        public string bh { get; set; }
        public string DataName { get; set; }
        public string ProjectName { get; set; }
        public string Specialty { get; set; }
        public string TypeName { get; set; }
        public string ValuModel { get; set; }
        public string Ver { get; set; }
        /// <summary>
        /// The DateTime and int fields are nullable, so a missing value stays null rather than
        /// becoming 0 or DateTime.MinValue.
        /// </summary>
        public DateTime? ReleDate { get; set; }
        public int? State { get; set; }
        public int? IsUserAdded { get; set; }
        public string Path { get; set; }
        public int? TypeSort { get; set; }
        public int? DataSort { get; set; }
        public string ListingDB { get; set; }
        public string RationDB { get; set; }
        public string MaterialDB { get; set; }
        public int? ResourceType { get; set; }
    }
}
