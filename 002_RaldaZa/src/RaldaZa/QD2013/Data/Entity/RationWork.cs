/*
 * A serializable record pairing an integer ID with one text field.
 */
using System;


namespace RaldaZa.QD2013.Data.Entity
{
    [Serializable]
    public class RationWork
    {
        public int ID { get; set; }
        public string GZNR { get; set; }
    }
}
