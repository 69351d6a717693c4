/*
 * Serializable holder for a list of dictionary entries, created empty so entries can be added
 * directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace KTDictSeg
{
    [System.Serializable]
    public class T_DictFile
    {
        public List<T_DictStruct> Dicts;

        public T_DictFile()
        {
            Dicts = new List<T_DictStruct>();
        }
    }
}
