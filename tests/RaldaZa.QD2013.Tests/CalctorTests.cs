using System.Reflection;
using RaldaZa.Framework.Common.Parsers;
using RaldaZa.Framework.Core.Parsers;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class CalctorTests
    {
        // The calculators keep their engine in the internal Calctor property.
        static T EngineOf<T>(object calctor)
        {
            return (T)calctor.GetType().GetProperty("Calctor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(calctor);
        }

        [Fact]
        public void MqCalctor_ComputesBracketsFunctionAndVariable()
        {
            var mq = new MqCalctor();
            EngineOf<ExpressionCalculator>(mq).Functions.Add(new MQFunction("twice", p => p[0] * 2, 1));
            double v;
            Assert.True(mq.Calculate("(2+3)*twice(x)-max(1,0.5)", out v, name => name == "x" ? 4.0 : 0.0));
            Assert.Equal(39, v);
        }

        [Fact]
        public void MqCalctor_MalformedExpressionGivesZero()
        {
            // ExpressionCalculator swallows its own errors, so MqCalctor still reports success.
            double v;
            Assert.True(new MqCalctor().Calculate("2+(3", out v, null));
            Assert.Equal(0, v);
        }

        [Fact]
        public void MqCalctor_NegatesBracketsAndNames_ReadsBracketedArguments()
        {
            Assert.Equal(-10, new MqCalctor().Calculate("-(2+3)*2", null));
            Assert.Equal(-4, new MqCalctor().Calculate("8/-x", name => 2.0));
            Assert.Equal(3, new MqCalctor().Calculate("max((1+2),1)", null));
        }

        [Fact]
        public void MqCalctor_DivisionByZeroGivesZero()
        {
            Assert.Equal(0, new MqCalctor().Calculate("5/(2-2)+1", null));
        }

        // The project calculators' CeCalctor: a failed expression reports false and 0, a result that is
        // not a number counts as 0.
        [Fact]
        public void CeCalctor_AFailedExpressionGivesFalseAndZero_NotANumberGivesZero()
        {
            double v;
            Assert.False(new CeCalctor().Calculate("2*(3+", out v, null));
            Assert.Equal(0, v);
            Assert.True(new CeCalctor().Calculate("0/0", out v, null));
            Assert.Equal(0, v);
        }

        [Fact]
        public void CalcUtils_StripsDescriptionAndReadsVariables()
        {
            double v;
            Assert.True(CalcUtils.Calculate("[面积]a*2+1", out v, name => name == "a" ? 5.0 : 0.0, true));
            Assert.Equal(11, v);
        }
    }
}
