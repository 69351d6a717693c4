using System;
using System.Collections.Generic;
using System.IO;

namespace RaldaZa.QD2013.Data.Common
{
    /// <summary>
    /// 获取目录下的所有文件和目录
    /// 结构化存储 
    /// </summary>
    public class DirFile
    {
        /// <summary>
        /// File Or Directory Name
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// File Or Directory FullDirName
        /// </summary>
        public String FullName { get; set; }
        /// <summary>
        /// 类型，1：目录   2：文件
        /// </summary>
        public String Ext { get; set; }
        /// <summary>
        /// 文件的大小，目录为：0
        /// </summary>
        public long Length { get; set; }

    }

    /// <summary>
    /// 文件夹的节点对象
    /// 结构化存储
    /// </summary>
    public class DirNode
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 对应的物理路径
        /// </summary>
        public String Path { get; set; }


        /// <summary>
        /// 父节点
        /// </summary>
        public DirNode Parent { get; set; }

        /// <summary>
        /// 根节点
        /// </summary>
        public DirNode Root { get; set; }

        /// <summary>
        /// 下级节点
        /// </summary>
        public List<DirNode> childNodes = new List<DirNode>();

        /// <summary>
        /// 文件
        /// </summary>
        public List<DirFile> Files { get; set; }

    }

}
