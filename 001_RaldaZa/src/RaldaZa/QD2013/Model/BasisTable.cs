/*
 * Holds a list of basis info entries and deletes the files in the temp directory that those
 * entries name. Call RemoveCacheFiles before Close, because Close empties the list that
 * RemoveCacheFiles walks to find the file names.
 */
using System; 


using System.IO;



using RaldaZa.Framework.Core;

using RaldaZa.QD2013.QDCommon;



namespace RaldaZa.QD2013.Model

{ 
    [Serializable()]

    public sealed class BasisTable : Element

    { 

        #region 缓存清理 



        /// <summary>
        /// Not set in this class; assign it through BasisInfos before calling either method, or the
        /// loop and Clear run on null.
        /// </summary>
        ElementList<BasisInfo> basisInfos; 



        /// 

        /// 清空缓存编码表 

        /// 

        public void RemoveCacheFiles ()

        { 

            string str1 = null; 

            foreach (var obj in BasisInfos) 

            { 

                string str2 = obj.GuidName; 

                // Entries without a GuidName have no cache file and are skipped.
                if (string.IsNullOrEmpty(str2))

                { 

                    continue; 

                } 

                str1 = Path.Combine(QdPath.GetTempPath(), str2); 

                if (string.IsNullOrEmpty(str1))

                { 

                    continue; 

                } 



                // Only existing files are deleted, so a repeated call finds nothing left to
                // remove.
                if (File.Exists(str1)) 

                { 

                    File .Delete(str1); 

                } 

            } 

        } 



        /// 

        /// 关闭 

        /// 

        public void Close ()

        { 

            BasisInfos.Clear(); 

        } 



        #endregion



        /// 

        /// 定额基础资料集合  

        /// 

        public ElementList<BasisInfo> BasisInfos 
        {

            get { return basisInfos; } 

            set { basisInfos = value; } 

        } 

    } 

}
