/*
 * Holds one material record as plain settable properties and implements IMaterialData,
 * IBaseReadClInfo and IClBh, so it can be passed wherever those interfaces are expected. There is
 * no shared state and no required order of calls, and no property validates or derives its value.
 */
using RaldaZa.QD2013.Model;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDCommon
{
    public partial class XXJMaterialData : IMaterialData, IBaseReadClInfo, IClBh
    {
        #region IMaterialData 成员

        public int ID { get; set; }

        public string PYM { get; set; }

        public string BH { get; set; }

        public string MC { get; set; }

        public string DW { get; set; }

        public string GG { get; set; }

        public double SL { get; set; }

        public double JYSL { get; set; }

        public double DJ { get; set; }

        public double SQDJ { get; set; }

        public double SHDJ { get; set; }

        public double JJ { get; set; }

        public double SQJJ { get; set; }

        public double SHJJ { get; set; }

        public double ZZSL { get; set; }

        public string LB { get; set; }

        public string Gyfs { get; set; }

        public string PP { get; set; }

        public string CLINFOBH { get; set; }

        public string FDJ { get; set; }

        public string CC { get; set; }

        public string BHSFDJ { get; set; }

        public int Idx { get; set; }

        public bool IsBcCl { get; set; }

        public string SQFDJ { get; set; }

        public string SHFDJ { get; set; }

        public string BZ { get; set; }

        public string Jjkmc { get; set; }

        public string LBBM { get; set; }

        public string CLM { get; set; }

        public bool FromClk { get; set; }

        public void SetMat(IMaterialData material)
        {
            
        }

        /// <summary>
        /// Returns null whatever Materials holds, so callers must null-check the result.
        /// </summary>
        public IList<IMaterialData> GetMaterials()
        {
            return null;
        }

        /// <summary>
        /// GetMaterials never reads this list, and it stays null until a caller assigns one.
        /// </summary>
        public IList<IMaterialData> Materials { get; set; }
        #endregion

        /// <summary>
        /// Leaves every property at its default: numbers zero, flags false, and strings and
        /// Materials null.
        /// </summary>
        public XXJMaterialData()
        {
        }
    }
}
