using System.Reflection;
using RaldaZa.Framework.Common.Parsers;
using RaldaZa.Framework.Core.Parsers;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class CalctorTests
    {
        public class Item
        {
            public double Qty { get; set; }
            public Item Part { get; set; }
        }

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
        public void MqCalctor_AppliesMultiplyAndDivideBeforeAddAndSubtract()
        {
            Assert.Equal(11, new MqCalctor().Calculate("2+3*4-6/2", null));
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
        public void MqCalctor_DivisionByZeroGivesZero()
        {
            Assert.Equal(0, new MqCalctor().Calculate("5/(2-2)+1", null));
        }

        [Fact]
        public void CeCalctor_ReadsPropertiesThroughDataContext()
        {
            var ce = new CeCalctor();
            EngineOf<CalcEngine.CalcEngine>(ce).DataContext = new Item { Qty = 3, Part = new Item { Qty = 2.5 } };
            double v;
            Assert.True(ce.Calculate("Qty * Part.Qty + 1", out v, null));
            Assert.Equal(8.5, v);
        }

        [Fact]
        public void CeCalctor_PowerBeforeMultiplyBeforeAdd()
        {
            Assert.Equal(12, new CeCalctor().Calculate("2+3*2^2-10%4", null));
        }

        [Fact]
        public void CeCalctor_ComparesAndCombinesConditions()
        {
            Assert.True(new CeCalctor().CalculateBool("x*2 >= 6 && !(x = 4)", name => 3.0));
        }

        [Fact]
        public void CeCalctor_MalformedExpressionFails()
        {
            double v;
            Assert.False(new CeCalctor().Calculate("2*(3+", out v, null));
            Assert.Equal(0, v);
        }

        [Fact]
        public void CeCalctor_CachesOnlyWhenEnabled()
        {
            var ce = new CeCalctor();
            ce.Calculate("1+2", null);
            Assert.False(ce.CacheContainExpression("1+2"));
            ce.CacheExpressions = true;
            ce.Calculate("1+2", null);
            Assert.True(ce.CacheContainExpression("1+2"));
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
