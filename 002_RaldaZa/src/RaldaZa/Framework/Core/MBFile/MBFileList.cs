/*
 * Defines a serializable record of a file's ID, name and add time, plus a list type that holds
 * such records so they can be carried through data-contract or binary serialization.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.Framework.Core.MBFile
{
    #region 文件列表
    /// <summary>
    /// 文件列表
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [Serializable]
    public class MBFileItem
    {
        /// <summary>
        /// Binary [Serializable] serialization writes these backing fields, while DataContract uses
        /// the DataMember properties, so renaming either one changes the serialized form.
        /// </summary>
        int _FileID;
        /// <summary>
        /// 文件ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int FileID
        {
            get { return _FileID; }
            set { _FileID = value; }
        }
        string _FileName;
        /// <summary>
        /// 文件名称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// The time is kept as text with no parsing or format check, so any string is accepted.
        /// </summary>
        string _AddTime;
        /// <summary>
        /// 时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }
    }
    #endregion

    #region 影像文件列表
    /// <summary>
    /// 影像文件列表
    /// </summary>
    [Serializable]
    public class MBFileList : List<MBFileItem>
    {
    }
    #endregion
}
