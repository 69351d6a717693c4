/*
 * Stores an id, name, threshold and limit, and computes MatchRatio, a percentage built from how
 * many target tokens equal some source token. Both strings are split on ',' and ';'. A TokenFilter
 * holds the source tokens, and for each target token it creates a PatternMatcher that tests that
 * token against every source token by string equality. Threshold and limit are only stored and
 * read through their get/set pairs here, and MatchRatio does not use them.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace MatchRules
{
    partial class MatchRule
    {
        string id;
        string name;
        int threshold;
        int limit;

        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                id = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetThreshold()
        {
            return threshold;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetThreshold(int value)
        {
            threshold = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLimit()
        {
            return limit;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLimit(int value)
        {
            limit = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MatchRatio(string source, string target)
        {
            TokenFilter filter = new TokenFilter();

            // Both strings empty return 100 straight away; if only one is empty, Split still
            // yields one empty token, so "" against "a" gives 0 * 100 / 1 = 0.
            if (IsEqual(source, "") && IsEqual(target, ""))
            {
                return 100;
            }

            // Split keeps empty entries, so "a,,b" gives three tokens including "" and a trailing
            // separator adds one more; empty tokens count toward both sides and can match each
            // other.
            filter.Tokens = (string[])SplitText(source, new char[] { ',', ';' });

            object targetTokens = SplitText(target, new char[] { ',', ';' });

            // This count is never zero because Split always returns at least one element; a null
            // source or target reaches the cast and Split and throws NullReferenceException.
            int sourceCount = filter.Tokens.Count();

            // The numerator counts target tokens, duplicates included, while the divisor is the
            // source token count, and integer division truncates: source "a;b;c" and target
            // "a,b,x" give 2 * 100 / 3 = 66, while source "a" and target "a,a" give 200.
            return ((string[])targetTokens).Count(filter.MatchesAny) * 100 / sourceCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MatchRule()
        {
            InitializeType();
            ylInVtvjQaTETbyfZKl3(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void ylInVtvjQaTETbyfZKl3(object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool IsEqual(object a, object b)
        {
            return ((string)a) == ((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitializeType()
        {
            CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
        }

        sealed partial class TokenFilter
        {
			public string[] Tokens;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TokenFilter()
			{
				InitializeStatics();
				JSHpMQlmryE52mSCpuOI(this);
			}

			// 构造函数开头对基类构造的调用，无事可做
			static void JSHpMQlmryE52mSCpuOI(object o)
			{
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesAny(string token)
            {
                // A fresh matcher per target token carries that token as its pattern, and Any
                // stops at the first source token that equals it.
                PatternMatcher matcher = new PatternMatcher();

                matcher.pattern = token;

                return this.Tokens.Any(matcher.Matches);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void InitializeStatics()
            {
                CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
            }
        }

        sealed partial class PatternMatcher
        {
			public string pattern;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PatternMatcher()
			{
				InitializeStatics();
				KWe2xulmYLIgcAcjTQap(this);
			}

			// 构造函数开头对基类构造的调用，无事可做
			static void KWe2xulmYLIgcAcjTQap(object o)
			{
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void InitializeStatics()
            {
                CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(string candidate)
            {
                return AreEqual(this.pattern, candidate);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static bool AreEqual(object a, object b)
            {
                // String == is ordinal and case-sensitive with no trimming, so "A" and " a" do not
                // match "a".
                return ((string)a) == ((string)b);
            }
        }
    }
}
