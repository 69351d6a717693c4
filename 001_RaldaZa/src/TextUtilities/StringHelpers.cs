/*
 * Splits codes into a text prefix and a three-character numeric suffix, using code length and a
 * looked-up marker to decide whether a suffix exists. NormalizeText and ParseSuffixNumber apply
 * the same length rules, so TryGetPart and ReplaceMarker, which build on them, stay consistent.
 */
using RaldaZa.Framework.Extension;

namespace TextUtilities
{
    static class StringHelpers
    {
        /// <summary>
        /// Arguments must be strings or null, because the cast throws for other types. Lengths 7, 9
        /// with the marker, or 12 and above carry a suffix; other lengths, such as 8 or 10, give 0.
        /// </summary>
        public static int ParseSuffixNumber(object code)
        {
            string text = (string)code;
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            if (text.StartsWith(StringLookup.StringResources.ry2dlVIvIiM(175842)) && text.Length == 9)
            {
                return text.Right(3).ToInt();
            }
            if (text.Length == 7)
            {
                return text.Right(3).ToInt();
            }
            if (text.Length >= 12)
            {
                return text.Right(3).ToInt();
            }
            return 0;
        }

        public static string NormalizeText(object code)
        {
            string text = (string)code;

            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            if (text.StartsWith(StringLookup.StringResources.ry2dlVIvIiM(175842)) && text.Length == 9)
            {
                return text.Left(text.Length - 3);
            }

            if (text.Length == 7)
            {
                return text.Left(text.Length - 3);
            }

            if (text.Length >= 12)
            {
                return text.Left(text.Length - 3);
            }


            return text;
        }


        public static string ReplaceMarker(object code)
        {
            string result;

            result = NormalizeText(code);

            // Every occurrence of the marker is removed after the suffix is cut, so the result
            // holds neither.
            if (result != null && result.Contains(StringLookup.StringResources.ry2dlVIvIiM(175842)))
            {
                result = result.Replace(StringLookup.StringResources.ry2dlVIvIiM(175842), "");
            }

            return result;

        }

        public static bool AreEqual(object first, object second)
        {
            // Codes that differ only in their suffix compare equal; codes with no suffix compare
            // as given.
            return NormalizeText(first) == NormalizeText(second);
        }



        public static bool TryGetPart(object code, ref string prefix, ref int number)
        {

            if (string.IsNullOrEmpty((string)code))
            {
                return false;
            }

            // Both parts come from the code: the prefix is the code without its suffix.
            prefix = NormalizeText(code);

            number = ParseSuffixNumber(code);

            return true;

        }
    }
}
