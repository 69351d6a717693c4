/*
 * Describes one material entry: beyond the base read and code interfaces it adds an ID, settable
 * price and amount doubles, read-only text members, an ordering index, two boolean flags, supply
 * and library text, and GetMaterials, which returns a list of this same interface.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public interface IMaterialData : IBaseReadClInfo, IClBh
    {
        /// <summary>
        /// ID and JYSL are the only read-only numeric members; every other double and Idx has a
        /// setter.
        /// </summary>
        int ID { get; }
        /// <summary>
        /// 数量
        /// </summary>
        double SL
        {
            get;
            set;
        }

        /// <summary>
        /// 定价单价
        /// </summary>
        double DJ
        {
            get;
            set;
        }

        /// <summary>
        /// 施前定价单价
        /// </summary>
        double SQDJ
        {
            get;
            set;
        }
        /// <summary>
        /// 施后定价单价
        /// </summary>
        double SHDJ
        {
            get;
            set;
        }

        /// <summary>
        /// 竞价单价
        /// </summary>
        double JJ
        {
            get;
            set;
        }

        double SQJJ
        {
            get;
            set;
        }

        double SHJJ
        {
            get;
            set;
        }

        double ZZSL{
            get;
            set;
        }

        /// <summary>
        /// PP through BHSFDJ have only getters, so callers cannot assign them through this
        /// interface.
        /// </summary>
        string PP
        {
            get;
        }

        string CLINFOBH
        {
            get;
        }

        string FDJ
        {
            get;
        }

        string CC
        {
            get;
        }

        string BHSFDJ
        {
            get;
        }

        int Idx
        {
            get;
            set;
        }

        bool IsBcCl { get; set; }



        /// <summary>
        /// Returns entries typed as IMaterialData itself.
        /// </summary>
        IList<IMaterialData> GetMaterials();

        string Gyfs
        {
            get;
            set;
        }

        string Jjkmc
        {
            get;
            set;
        }

        string LBBM
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only, unlike the other doubles declared here.
        /// </summary>
        double JYSL {
            get;
        }

        string CLM
        {
            get;
            set;
        }

        string BZ
        {
            get;
            set;
        }


        /// <summary>
        /// Settable flag, alongside IsBcCl above.
        /// </summary>
        bool FromClk
        {
            get;
            set;
        }
    }
}
