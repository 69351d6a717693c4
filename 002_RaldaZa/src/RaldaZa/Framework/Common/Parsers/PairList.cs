using System;

namespace RaldaZa.Framework.Common.Parsers
{
    internal struct PairFunction
    {
        public string Method;
        public PairList[] Parameters;
        public int count { get { return Parameters == null ? 0 : Parameters.Length; } }
    }

    internal struct PairVariable
    {
        public string Data;
    }

    /// <summary>
    /// Parse node of MQ: Pairs holds the operands, Used the operand indexes and operator codes in
    /// turn. Total is -1 until the node takes part in an operation.
    /// </summary>
    internal struct PairList
    {
        public PairList[] Pairs;
        public byte[] Used;
        public int Count;
        public int PairCount;
        public double Value;
        public int Total;
        public PairFunction Function;
        public PairVariable Variable;

        public void AppendUsed(byte value)
        {
            if (Used == null)
                Used = new byte[8];
            if (PairCount + 1 >= Used.Length)
                Array.Resize(ref Used, Used.Length * 2);
            Used[PairCount++] = value;
        }

        public static PairList AppendPair(ref PairList node)
        {
            return Append(ref node, new PairList { Total = -1 });
        }

        public static PairList AppendNumber(ref PairList node, double value)
        {
            return Append(ref node, new PairList { Total = -1, Value = value });
        }

        public static PairList AppendFunction(ref PairList node, string method, PairList[] parameters)
        {
            return Append(ref node, new PairList { Total = -1, Function = new PairFunction { Method = method, Parameters = parameters } });
        }

        public static PairList AppendVariable(ref PairList node, string name)
        {
            return Append(ref node, new PairList { Total = -1, Variable = new PairVariable { Data = name } });
        }

        private static PairList Append(ref PairList node, PairList item)
        {
            if (node.Pairs == null)
                node.Pairs = new PairList[4];
            if (node.Count == node.Pairs.Length)
                Array.Resize(ref node.Pairs, node.Count * 2);
            node.Pairs[node.Count++] = item;
            return item;
        }
    }
}
