namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>按变量名取计算值；found 为是否找到</summary>
    public delegate void VariableProc(string name, out double value, out bool found);
}
