using System;

namespace RaldaZa.Framework.Common.Parsers
{
    /// <summary>
    /// One node of the ExpressionCalculator tree: a group (children plus data of child indexes
    /// and operator codes), a number, a variable or a method call. New children get link -1.
    /// </summary>
    internal struct ExpressionNode
    {
        public ExpressionNode[] children;
        public byte[] data;
        public int count;
        public int length;
        public double value;
        public int link;
        public ExpressionVariable variable;
        public ExpressionMethod method;

        public void Add(byte item)
        {
            if (this.data == null)
            {
                this.data = new byte[64];
            }
            else if (this.length == this.data.Length)
            {
                Array.Resize<byte>(ref this.data, this.length * 2);
            }
            this.data[this.length++] = item;
        }

        public static ExpressionNode AsChild(ref ExpressionNode parent)
        {
            return Append(ref parent, new ExpressionNode { children = new ExpressionNode[16], data = new byte[64], link = -1 });
        }

        public static ExpressionNode AsValue(ref ExpressionNode parent, double value)
        {
            return Append(ref parent, new ExpressionNode { value = value, link = -1 });
        }

        public static ExpressionNode AsVariable(ref ExpressionNode parent, string name)
        {
            return Append(ref parent, new ExpressionNode { variable = new ExpressionVariable { name = name }, link = -1 });
        }

        public static ExpressionNode AsMethod(ref ExpressionNode parent, string name, ExpressionNode[] parameters)
        {
            return Append(ref parent, new ExpressionNode { method = new ExpressionMethod { name = name, parameters = parameters }, link = -1 });
        }

        private static ExpressionNode Append(ref ExpressionNode parent, ExpressionNode node)
        {
            if (parent.children == null)
            {
                parent.children = new ExpressionNode[4];
            }
            else if (parent.count == parent.children.Length)
            {
                Array.Resize<ExpressionNode>(ref parent.children, parent.count * 2);
            }
            parent.children[parent.count++] = node;
            return node;
        }
    }

    internal struct ExpressionVariable
    {
        public string name;
    }

    internal struct ExpressionMethod
    {
        public string name;
        public ExpressionNode[] parameters;

        public int count
        {
            get { return this.parameters == null ? 0 : this.parameters.Length; }
        }
    }
}
