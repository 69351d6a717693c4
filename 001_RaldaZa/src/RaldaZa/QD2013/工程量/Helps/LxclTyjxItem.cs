/*
 * Serializable data holder derived from Element that carries two strings and two doubles through
 * PPBH, ZC, LXCL and TYJX, with no validation or derived values.
 */
namespace RaldaZa.QD2013.工程量.Helps
{
    using System;

    /// <summary>
    /// Serializers that honour this attribute store the private fields by name, so renaming them
    /// can break data that was already saved.
    /// </summary>
    [Serializable]
    public class LxclTyjxItem : RaldaZa.QD2013.Model.Element
    {
        private string ppbh;
        private double tyjx;
        private double lxcl;
        private string zc;

        public LxclTyjxItem()
        {
        }

        /// <summary>
        /// Passes owner straight to the base Element constructor. The parameterless constructor
        /// leaves that to the base default.
        /// </summary>
        public LxclTyjxItem(object owner) : base(owner)
        {
        }

        public double LXCL
        {
            get
            {
                return this.lxcl;
            }
            set
            {
                this.lxcl = value;
            }
        }

        public string PPBH
        {
            get
            {
                return this.ppbh;
            }
            set
            {
                this.ppbh = value;
            }
        }

        public double TYJX
        {
            get
            {
                return this.tyjx;
            }
            set
            {
                this.tyjx = value;
            }
        }

        public string ZC
        {
            get
            {
                return this.zc;
            }
            set
            {
                this.zc = value;
            }
        }
    }
}
