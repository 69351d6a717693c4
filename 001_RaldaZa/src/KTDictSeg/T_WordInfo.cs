namespace KTDictSeg
{
    /// <summary>分词结果中的一个词</summary>
    public class T_WordInfo
    {
        public string Word;
        public int Position;
        public int Rank;
    }
}
