/*
 * Serializable dictionary entry holding a word with its Pos and Frequency values; ToString returns
 * only the word.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace KTDictSeg
{
    [System.Serializable]
    public class T_DictStruct
    {
        public string Word;
        public int Pos;
        public double Frequency;
        
        public override string ToString()
        {
            return Word;
        }
    }
}
