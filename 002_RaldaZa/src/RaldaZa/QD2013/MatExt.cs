/*
 * Adds a GetCc extension to IMaterialData that hands the material to ClBmUtils.GetMaterialCC.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon.Interface;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 传入材料的扩展
    /// </summary>
    public static class MatExt
    {
        public static string GetCc(this IMaterialData material)
        { 
            return ClBmUtils.GetMaterialCC(material);
        }
    }
}
