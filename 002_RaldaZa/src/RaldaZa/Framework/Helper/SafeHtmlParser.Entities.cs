using System;
using System.Globalization;
using System.Collections;


namespace RaldaZa.Framework.Helper
{
    public partial class SafeHtmlParser
    {
        /// <summary>
        /// Built once on the first call and then shared by every caller. Maps a reference name to
        /// its character code as a boxed int, for example "amp" to 38.
        /// </summary>
        private static Hashtable entityTable;

        /// <summary>
        /// Turns one character reference into the string it stands for. A name or "#n" key that is
        /// in the table gives its single character. A value of the form "&amp;#digits;" is parsed
        /// as a decimal code. Anything else comes back unchanged. A null _value throws at ToString.
        /// A value that is not a string and is not found in the table throws when it is cast to
        /// string.
        /// </summary>
        private static string DecodeToStr(object _value)
        {
            // There is no lock here. Two threads on the first call may each build a table, and the
            // last assignment wins. Readers never see a half-filled table, because the field is
            // set only after every Add has run.
            if (entityTable == null)
            {
                // The capacity of 1028 with a 0.5 load factor holds the roughly 500 entries below
                // without a rehash. Keys are compared case-sensitively, so "Agrave" and "agrave"
                // are different entries.
                System.Collections.Hashtable htmlEntities = new System.Collections.Hashtable(1028, 0.50F);
                // Hashtable.Add throws ArgumentException on a key that is already present, so
                // every key must appear once. Several names may share one code, such as "brvbar"
                // and "brkbar" for 166. Each value must be a boxed int, because the lookup unboxes
                // it with (int) and any other type would throw InvalidCastException.
                htmlEntities.Add("quot", 34); /*  34 -->   quotation mark = APL quote*/
                htmlEntities.Add("amp", 38); /*  38 -->   ampersand */
                htmlEntities.Add("lt", 60); /*  60 -->   less-than sign */
                htmlEntities.Add("gt", 62); /*  62 -->   greater-than sign */
                htmlEntities.Add("nbsp", 160); /* 160 -->   no-break space */
                htmlEntities.Add("iexcl", 161); /* 161 -->   inverted exclamation mark */
                htmlEntities.Add("cent", 162); /* 162 -->   cent sign */
                htmlEntities.Add("pound", 163); /* 163 -->   pound sign */
                htmlEntities.Add("curren", 164); /* 164 -->   currency sign */
                htmlEntities.Add("yen", 165); /* 165 -->   yen sign = yuan sign */
                htmlEntities.Add("brvbar", 166); /* 166 -->   broken bar = broken vertical bar */
                // A second name for code 166, so both spellings resolve to the same character.
                htmlEntities.Add("brkbar", 166); /* 166 -->   broken bar = broken vertical bar */
                htmlEntities.Add("sect", 167); /* 167 -->   section sign */
                htmlEntities.Add("uml", 168); /* 168 -->   diaeresis = spacing diaeresis */
                htmlEntities.Add("die", 168); /* 168 -->   diaeresis = spacing diaeresis */
                htmlEntities.Add("copy", 169); /* 169 -->   copyright sign */
                htmlEntities.Add("ordf", 170); /* 170 -->   feminine ordinal indicator */
                htmlEntities.Add("laquo", 171); /* 171 -->   left-pointing double angle quotation mark = left pointing guillemet */
                htmlEntities.Add("not", 172); /* 172 -->   not sign = angled dash */
                htmlEntities.Add("shy", 173); /* 173 -->   soft hyphen = discretionary hyphen */
                htmlEntities.Add("reg", 174); /* 174 -->   registered sign = registered trade mark sign */
                htmlEntities.Add("macr", 175); /* 175 -->   macron = spacing macron = overline = APL overbar */
                htmlEntities.Add("hibar", 175); /* 175 -->   macron = spacing macron = overline = APL overbar */
                htmlEntities.Add("deg", 176); /* 176 -->   degree sign */
                htmlEntities.Add("plusmn", 177); /* 177 -->   plus-minus sign = plus-or-minus sign */
                htmlEntities.Add("sup2", 178); /* 178 -->   superscript two = superscript digit two = squared */
                htmlEntities.Add("sup3", 179); /* 179 -->   superscript three = superscript digit three = cubed */
                htmlEntities.Add("acute", 180); /* 180 -->   acute accent = spacing acute */
                htmlEntities.Add("micro", 181); /* 181 -->   micro sign */
                htmlEntities.Add("para", 182); /* 182 -->   pilcrow sign = paragraph sign */
                htmlEntities.Add("middot", 183); /* 183 -->   middle dot = Georgian comma = Greek middle dot */
                htmlEntities.Add("cedil", 184); /* 184 -->   cedilla = spacing cedilla */
                htmlEntities.Add("sup1", 185); /* 185 -->   superscript one = superscript digit one */
                htmlEntities.Add("ordm", 186); /* 186 -->   masculine ordinal indicator */
                htmlEntities.Add("raquo", 187); /* 187 -->   right-pointing double angle quotation mark = right pointing guillemet */
                htmlEntities.Add("frac14", 188); /* 188 -->   vulgar fraction one quarter = fraction one quarter */
                htmlEntities.Add("frac12", 189); /* 189 -->   vulgar fraction one half = fraction one half */
                htmlEntities.Add("frac34", 190); /* 190 -->   vulgar fraction three quarters = fraction three quarters */
                htmlEntities.Add("iquest", 191); /* 191 -->   inverted question mark = turned question mark */
                htmlEntities.Add("Agrave", 192); /* 192 -->   latin capital letter A with grave = latin capital letter A grave*/
                htmlEntities.Add("Aacute", 193); /* 193 -->   latin capital letter A with acute*/
                htmlEntities.Add("Acirc", 194); /* 194 -->   latin capital letter A with circumflex */
                htmlEntities.Add("Atilde", 195); /* 195 -->   latin capital letter A with tilde*/
                htmlEntities.Add("Auml", 196); /* 196 -->   latin capital letter A with diaeresis*/
                htmlEntities.Add("Aring", 197); /* 197 -->   latin capital letter A with ring above = latin capital letter A ring*/
                htmlEntities.Add("AElig", 198); /* 198 -->   latin capital letter AE = latin capital ligature AE*/
                htmlEntities.Add("Ccedil", 199); /* 199 -->   latin capital letter C with cedilla*/
                htmlEntities.Add("Egrave", 200); /* 200 -->   latin capital letter E with grave*/
                htmlEntities.Add("Eacute", 201); /* 201 -->   latin capital letter E with acute*/
                htmlEntities.Add("Ecirc", 202); /* 202 -->   latin capital letter E with circumflex */
                htmlEntities.Add("Euml", 203); /* 203 -->   latin capital letter E with diaeresis*/
                htmlEntities.Add("Igrave", 204); /* 204 -->   latin capital letter I with grave*/
                htmlEntities.Add("Iacute", 205); /* 205 -->   latin capital letter I with acute*/
                htmlEntities.Add("Icirc", 206); /* 206 -->   latin capital letter I with circumflex */
                htmlEntities.Add("Iuml", 207); /* 207 -->   latin capital letter I with diaeresis*/
                htmlEntities.Add("ETH", 208); /* 208 -->   latin capital letter ETH*/
                htmlEntities.Add("Ntilde", 209); /* 209 -->   latin capital letter N with tilde*/
                htmlEntities.Add("Ograve", 210); /* 210 -->   latin capital letter O with grave*/
                htmlEntities.Add("Oacute", 211); /* 211 -->   latin capital letter O with acute*/
                htmlEntities.Add("Ocirc", 212); /* 212 -->   latin capital letter O with circumflex */
                htmlEntities.Add("Otilde", 213); /* 213 -->   latin capital letter O with tilde*/
                htmlEntities.Add("Ouml", 214); /* 214 -->   latin capital letter O with diaeresis*/
                htmlEntities.Add("times", 215); /* 215 -->   multiplication sign */
                htmlEntities.Add("Oslash", 216); /* 216 -->   latin capital letter O with stroke latin capital letter O slash*/
                htmlEntities.Add("Ugrave", 217); /* 217 -->   latin capital letter U with grave*/
                htmlEntities.Add("Uacute", 218); /* 218 -->   latin capital letter U with acute*/
                htmlEntities.Add("Ucirc", 219); /* 219 -->   latin capital letter U with circumflex */
                htmlEntities.Add("Uuml", 220); /* 220 -->   latin capital letter U with diaeresis*/
                htmlEntities.Add("Yacute", 221); /* 221 -->   latin capital letter Y with acute*/
                htmlEntities.Add("THORN", 222); /* 222 -->   latin capital letter THORN*/
                htmlEntities.Add("szlig", 223); /* 223 -->   latin small letter sharp s = ess-zed*/
                htmlEntities.Add("agrave", 224); /* 224 -->   latin small letter a with grave = latin small letter a grave*/
                htmlEntities.Add("aacute", 225); /* 225 -->   latin small letter a with acute*/
                htmlEntities.Add("acirc", 226); /* 226 -->   latin small letter a with circumflex */
                htmlEntities.Add("atilde", 227); /* 227 -->   latin small letter a with tilde*/
                htmlEntities.Add("auml", 228); /* 228 -->   latin small letter a with diaeresis*/
                htmlEntities.Add("aring", 229); /* 229 -->   latin small letter a with ring above = latin small letter a ring*/
                htmlEntities.Add("aelig", 230); /* 230 -->   latin small letter ae = latin small ligature ae*/
                htmlEntities.Add("ccedil", 231); /* 231 -->   latin small letter c with cedilla*/
                htmlEntities.Add("egrave", 232); /* 232 -->   latin small letter e with grave*/
                htmlEntities.Add("eacute", 233); /* 233 -->   latin small letter e with acute*/
                htmlEntities.Add("ecirc", 234); /* 234 -->   latin small letter e with circumflex */
                htmlEntities.Add("euml", 235); /* 235 -->   latin small letter e with diaeresis*/
                htmlEntities.Add("igrave", 236); /* 236 -->   latin small letter i with grave*/
                htmlEntities.Add("iacute", 237); /* 237 -->   latin small letter i with acute*/
                htmlEntities.Add("icirc", 238); /* 238 -->   latin small letter i with circumflex */
                htmlEntities.Add("iuml", 239); /* 239 -->   latin small letter i with diaeresis*/
                htmlEntities.Add("eth", 240); /* 240 -->   latin small letter eth*/
                htmlEntities.Add("ntilde", 241); /* 241 -->   latin small letter n with tilde*/
                htmlEntities.Add("ograve", 242); /* 242 -->   latin small letter o with grave*/
                htmlEntities.Add("oacute", 243); /* 243 -->   latin small letter o with acute*/
                htmlEntities.Add("ocirc", 244); /* 244 -->   latin small letter o with circumflex */
                htmlEntities.Add("otilde", 245); /* 245 -->   latin small letter o with tilde*/
                htmlEntities.Add("ouml", 246); /* 246 -->   latin small letter o with diaeresis*/
                htmlEntities.Add("divide", 247); /* 247 -->   division sign */
                htmlEntities.Add("oslash", 248); /* 248 -->   latin small letter o with stroke = latin small letter o slash*/
                htmlEntities.Add("ugrave", 249); /* 249 -->   latin small letter u with grave*/
                htmlEntities.Add("uacute", 250); /* 250 -->   latin small letter u with acute*/
                htmlEntities.Add("ucirc", 251); /* 251 -->   latin small letter u with circumflex */
                htmlEntities.Add("uuml", 252); /* 252 -->   latin small letter u with diaeresis*/
                htmlEntities.Add("yacute", 253); /* 253 -->   latin small letter y with acute*/
                htmlEntities.Add("thorn", 254); /* 254 -->   latin small letter thorn*/
                htmlEntities.Add("yuml", 255); /* 255 -->   latin small letter y with diaeresis*/
                htmlEntities.Add("fnof", 402); /* 402 -->   latin small f with hook = function= florin*/
                htmlEntities.Add("Alpha", 913); /* 913 -->   greek capital letter alpha*/
                htmlEntities.Add("Beta", 914); /* 914 -->   greek capital letter beta*/
                htmlEntities.Add("Gamma", 915); /* 915 -->   greek capital letter gamma*/
                htmlEntities.Add("Delta", 916); /* 916 -->   greek capital letter delta*/
                htmlEntities.Add("Epsilon", 917); /* 917 -->   greek capital letter epsilon*/
                htmlEntities.Add("Zeta", 918); /* 918 -->   greek capital letter zeta*/
                htmlEntities.Add("Eta", 919); /* 919 -->   greek capital letter eta*/
                htmlEntities.Add("Theta", 920); /* 920 -->   greek capital letter theta*/
                htmlEntities.Add("Iota", 921); /* 921 -->   greek capital letter iota*/
                htmlEntities.Add("Kappa", 922); /* 922 -->   greek capital letter kappa*/
                htmlEntities.Add("Lambda", 923); /* 923 -->   greek capital letter lambda*/
                htmlEntities.Add("Mu", 924); /* 924 -->   greek capital letter mu*/
                htmlEntities.Add("Nu", 925); /* 925 -->   greek capital letter nu*/
                htmlEntities.Add("Xi", 926); /* 926 -->   greek capital letter xi*/
                htmlEntities.Add("Omicron", 927); /* 927 -->   greek capital letter omicron*/
                htmlEntities.Add("Pi", 928); /* 928 -->   greek capital letter pi*/
                htmlEntities.Add("Rho", 929); /* 929 -->   greek capital letter rho*/
                htmlEntities.Add("Sigma", 931); /* 931 -->   greek capital letter sigma*/
                htmlEntities.Add("Tau", 932); /* 932 -->   greek capital letter tau*/
                htmlEntities.Add("Upsilon", 933); /* 933 -->   greek capital letter upsilon*/
                htmlEntities.Add("Phi", 934); /* 934 -->   greek capital letter phi*/
                htmlEntities.Add("Chi", 935); /* 935 -->   greek capital letter chi*/
                htmlEntities.Add("Psi", 936); /* 936 -->   greek capital letter psi*/
                htmlEntities.Add("Omega", 937); /* 937 -->   greek capital letter omega*/
                htmlEntities.Add("alpha", 945); /* 945 -->   greek small letter alpha*/
                htmlEntities.Add("beta", 946); /* 946 -->   greek small letter beta*/
                htmlEntities.Add("gamma", 947); /* 947 -->   greek small letter gamma*/
                htmlEntities.Add("delta", 948); /* 948 -->   greek small letter delta*/
                htmlEntities.Add("epsilon", 949); /* 949 -->   greek small letter epsilon*/
                htmlEntities.Add("zeta", 950); /* 950 -->   greek small letter zeta*/
                htmlEntities.Add("eta", 951); /* 951 -->   greek small letter eta*/
                htmlEntities.Add("theta", 952); /* 952 -->   greek small letter theta*/
                htmlEntities.Add("iota", 953); /* 953 -->   greek small letter iota*/
                htmlEntities.Add("kappa", 954); /* 954 -->   greek small letter kappa*/
                htmlEntities.Add("lambda", 955); /* 955 -->   greek small letter lambda*/
                htmlEntities.Add("mu", 956); /* 956 -->   greek small letter mu*/
                htmlEntities.Add("nu", 957); /* 957 -->   greek small letter nu*/
                htmlEntities.Add("xi", 958); /* 958 -->   greek small letter xi*/
                htmlEntities.Add("omicron", 959); /* 959 -->   greek small letter omicron*/
                htmlEntities.Add("pi", 960); /* 960 -->   greek small letter pi*/
                htmlEntities.Add("rho", 961); /* 961 -->   greek small letter rho*/
                htmlEntities.Add("sigmaf", 962); /* 962 -->   greek small letter final sigma*/
                htmlEntities.Add("sigma", 963); /* 963 -->   greek small letter sigma*/
                htmlEntities.Add("tau", 964); /* 964 -->   greek small letter tau*/
                htmlEntities.Add("upsilon", 965); /* 965 -->   greek small letter upsilon*/
                htmlEntities.Add("phi", 966); /* 966 -->   greek small letter phi*/
                htmlEntities.Add("chi", 967); /* 967 -->   greek small letter chi*/
                htmlEntities.Add("psi", 968); /* 968 -->   greek small letter psi*/
                htmlEntities.Add("omega", 969); /* 969 -->   greek small letter omega*/
                htmlEntities.Add("thetasym", 977); /* 977 -->   greek small letter theta symbol*/
                htmlEntities.Add("upsih", 978); /* 978 -->   greek upsilon with hook symbol*/
                htmlEntities.Add("piv", 982); /* 982 -->   greek pi symbol*/
                htmlEntities.Add("bull", 8226); /* 8226 -->   bullet = black small circle*/
                htmlEntities.Add("hellip", 8230); /* 8230 -->   horizontal ellipsis = three dot leader*/
                htmlEntities.Add("prime", 8242); /* 8242 -->   prime = minutes = feet*/
                htmlEntities.Add("Prime", 8243); /* 8243 -->   double prime = seconds = inches*/
                htmlEntities.Add("oline", 8254); /* 8254 -->   overline = spacing overscore*/
                htmlEntities.Add("frasl", 8260); /* 8260 -->   fraction slash*/
                htmlEntities.Add("weierp", 8472); /* 8472 -->   script capital P = power set= Weierstrass p*/
                htmlEntities.Add("image", 8465); /* 8465 -->   black-letter capital I = imaginary part*/
                htmlEntities.Add("real", 8476); /* 8476 -->   black-letter capital R = real part symbol*/
                htmlEntities.Add("trade", 8482); /* 8482 -->   trade mark sign*/
                htmlEntities.Add("alefsym", 8501); /* 8501 -->   alef symbol = first transfinite cardinal*/
                htmlEntities.Add("larr", 8592); /* 8592 -->   leftwards arrow*/
                htmlEntities.Add("uarr", 8593); /* 8593 -->   upwards arrow*/
                htmlEntities.Add("rarr", 8594); /* 8594 -->   rightwards arrow*/
                htmlEntities.Add("darr", 8595); /* 8595 -->   downwards arrow*/
                htmlEntities.Add("harr", 8596); /* 8596 -->   left right arrow*/
                htmlEntities.Add("crarr", 8629); /* 8629 -->   downwards arrow with corner leftwards = carriage return*/
                htmlEntities.Add("lArr", 8656); /* 8656 -->   leftwards double arrow*/
                htmlEntities.Add("uArr", 8657); /* 8657 -->   upwards double arrow*/
                htmlEntities.Add("rArr", 8658); /* 8658 -->   rightwards double arrow*/
                htmlEntities.Add("dArr", 8659); /* 8659 -->   downwards double arrow*/
                htmlEntities.Add("hArr", 8660); /* 8660 -->   left right double arrow*/
                htmlEntities.Add("forall", 8704); /* 8704 -->   for all*/
                htmlEntities.Add("part", 8706); /* 8706 -->   partial differential*/
                htmlEntities.Add("exist", 8707); /* 8707 -->   there exists*/
                htmlEntities.Add("empty", 8709); /* 8709 -->   empty set = null set*/
                htmlEntities.Add("nabla", 8711); /* 8711 -->   nabla = backward difference*/
                htmlEntities.Add("isin", 8712); /* 8712 -->   element of*/
                htmlEntities.Add("notin", 8713); /* 8713 -->   not an element of*/
                htmlEntities.Add("ni", 8715); /* 8715 -->   contains as member*/
                htmlEntities.Add("prod", 8719); /* 8719 -->   n-ary product = product sign*/
                htmlEntities.Add("minus", 8722); /* 8722 -->   minus sign*/
                htmlEntities.Add("lowast", 8727); /* 8727 -->   asterisk operator*/
                htmlEntities.Add("radic", 8730); /* 8730 -->   square root = radical sign*/
                htmlEntities.Add("prop", 8733); /* 8733 -->   proportional to*/
                htmlEntities.Add("infin", 8734); /* 8734 -->   infinity*/
                htmlEntities.Add("ang", 8736); /* 8736 -->   angle*/
                // "and" and "perp" both map to 8869.
                htmlEntities.Add("and", 8869); /* 8869 -->   up tack*/
                htmlEntities.Add("or", 8870); /* 8870 -->   assertion*/
                htmlEntities.Add("cap", 8745); /* 8745 -->   intersection = cap*/
                htmlEntities.Add("cup", 8746); /* 8746 -->   union = cup*/
                htmlEntities.Add("int", 8747); /* 8747 -->   integral*/
                htmlEntities.Add("there4", 8756); /* 8756 -->   therefore*/
                htmlEntities.Add("sim", 8764); /* 8764 -->   tilde operator = varies with = similar to*/
                htmlEntities.Add("cong", 8773); /* 8773 -->   approximately equal to*/
                // "cong" and "asymp" both map to 8773.
                htmlEntities.Add("asymp", 8773); /* 8773 -->   approximately equal to*/
                htmlEntities.Add("ne", 8800); /* 8800 -->   not equal to*/
                htmlEntities.Add("equiv", 8801); /* 8801 -->   identical to*/
                htmlEntities.Add("le", 8804); /* 8804 -->   less-than or equal to*/
                htmlEntities.Add("ge", 8805); /* 8805 -->   greater-than or equal to*/
                htmlEntities.Add("sub", 8834); /* 8834 -->   subset of*/
                htmlEntities.Add("sup", 8835); /* 8835 -->   superset of*/
                htmlEntities.Add("nsub", 8836); /* 8836 -->   not a subset of*/
                htmlEntities.Add("sube", 8838); /* 8838 -->   subset of or equal to*/
                htmlEntities.Add("supe", 8839); /* 8839 -->   superset of or equal to*/
                htmlEntities.Add("oplus", 8853); /* 8853 -->   circled plus = direct sum*/
                htmlEntities.Add("otimes", 8855); /* 8855 -->   circled times = vector product*/
                htmlEntities.Add("perp", 8869); /* 8869 -->   up tack = orthogonal to = perpendicular*/
                htmlEntities.Add("sdot", 8901); /* 8901 -->   dot operator*/
                htmlEntities.Add("lceil", 8968); /* 8968 -->   left ceiling = APL upstile*/
                htmlEntities.Add("rceil", 8969); /* 8969 -->   right ceiling*/
                htmlEntities.Add("lfloor", 8970); /* 8970 -->   left floor = APL downstile*/
                htmlEntities.Add("rfloor", 8971); /* 8971 -->   right floor*/
                htmlEntities.Add("lang", 9001); /* 9001 -->   left-pointing angle bracket = bra*/
                htmlEntities.Add("rang", 9002); /* 9002 -->   right-pointing angle bracket = ket*/
                htmlEntities.Add("loz", 9674); /* 9674 -->   lozenge*/
                htmlEntities.Add("spades", 9824); /* 9824 -->   black spade suit*/
                htmlEntities.Add("clubs", 9827); /* 9827 -->   black club suit = shamrock*/
                htmlEntities.Add("hearts", 9829); /* 9829 -->   black heart suit = valentine*/
                htmlEntities.Add("diams", 9830); /* 9830 -->   black diamond suit*/
                htmlEntities.Add("OElig", 338); /* 338 -->   latin capital ligature OE*/
                htmlEntities.Add("oelig", 339); /* 339 -->   latin small ligature oe*/
                htmlEntities.Add("Scaron", 352); /* 352 -->   latin capital letter S with caron*/
                htmlEntities.Add("scaron", 353); /* 353 -->   latin small letter s with caron*/
                htmlEntities.Add("Yuml", 376); /* 376 -->   latin capital letter Y with diaeresis*/
                htmlEntities.Add("circ", 710); /* 710 -->   modifier letter circumflex accent*/
                htmlEntities.Add("tilde", 732); /* 732 -->   small tilde*/
                htmlEntities.Add("ensp", 8194); /* 8194 -->   en space*/
                htmlEntities.Add("emsp", 8195); /* 8195 -->   em space*/
                htmlEntities.Add("thinsp", 8201); /* 8201 -->   thin space*/
                htmlEntities.Add("zwnj", 8204); /* 8204 -->   zero width non-joiner*/
                htmlEntities.Add("zwj", 8205); /* 8205 -->   zero width joiner*/
                htmlEntities.Add("lrm", 8206); /* 8206 -->   left-to-right mark*/
                htmlEntities.Add("rlm", 8207); /* 8207 -->   right-to-left mark*/
                htmlEntities.Add("ndash", 8211); /* 8211 -->   en dash*/
                // The key "151" has no '#', so it is separate from the "#151" entry further down
                // and does not collide with it.
                htmlEntities.Add("151", 151); /* 151 -->   control character 151*/
                htmlEntities.Add("lsquo", 8216); /* 8216 -->   left single quotation mark*/
                htmlEntities.Add("rsquo", 8217); /* 8217 -->   right single quotation mark*/
                htmlEntities.Add("sbquo", 8218); /* 8218 -->   single low-9 quotation mark*/
                htmlEntities.Add("ldquo", 8220); /* 8220 -->   left double quotation mark*/
                htmlEntities.Add("rdquo", 8221); /* 8221 -->   right double quotation mark*/
                htmlEntities.Add("bdquo", 8222); /* 8222 -->   double low-9 quotation mark*/
                htmlEntities.Add("dagger", 8224); /* 8224 -->   dagger*/
                htmlEntities.Add("Dagger", 8225); /* 8225 -->   double dagger*/
                htmlEntities.Add("permil", 8240); /* 8240 -->   per mille sign*/
                htmlEntities.Add("lsaquo", 8249); /* 8249 -->   single left-pointing angle quotation mark*/
                htmlEntities.Add("rsaquo", 8250); /* 8250 -->   single right-pointing angle quotation mark*/
                // The "#0" to "#255" keys let numeric references in this range resolve directly
                // from the table without being parsed. Codes above 255 are handled by the numeric
                // branch after the lookup.
                htmlEntities.Add("#0", 0);
                htmlEntities.Add("#1", 1);
                htmlEntities.Add("#2", 2);
                htmlEntities.Add("#3", 3);
                htmlEntities.Add("#4", 4);
                htmlEntities.Add("#5", 5);
                htmlEntities.Add("#6", 6);
                htmlEntities.Add("#7", 7);
                htmlEntities.Add("#8", 8);
                htmlEntities.Add("#9", 9);
                htmlEntities.Add("#10", 10);
                htmlEntities.Add("#11", 11);
                htmlEntities.Add("#12", 12);
                htmlEntities.Add("#13", 13);
                htmlEntities.Add("#14", 14);
                htmlEntities.Add("#15", 15);
                htmlEntities.Add("#16", 16);
                htmlEntities.Add("#17", 17);
                htmlEntities.Add("#18", 18);
                htmlEntities.Add("#19", 19);
                htmlEntities.Add("#20", 20);
                htmlEntities.Add("#21", 21);
                htmlEntities.Add("#22", 22);
                htmlEntities.Add("#23", 23);
                htmlEntities.Add("#24", 24);
                htmlEntities.Add("#25", 25);
                htmlEntities.Add("#26", 26);
                htmlEntities.Add("#27", 27);
                htmlEntities.Add("#28", 28);
                htmlEntities.Add("#29", 29);
                htmlEntities.Add("#30", 30);
                htmlEntities.Add("#31", 31);
                htmlEntities.Add("#32", 32);
                htmlEntities.Add("#33", 33);
                htmlEntities.Add("#34", 34);
                htmlEntities.Add("#35", 35);
                htmlEntities.Add("#36", 36);
                htmlEntities.Add("#37", 37);
                htmlEntities.Add("#38", 38);
                htmlEntities.Add("#39", 39);
                htmlEntities.Add("#40", 40);
                htmlEntities.Add("#41", 41);
                htmlEntities.Add("#42", 42);
                htmlEntities.Add("#43", 43);
                htmlEntities.Add("#44", 44);
                htmlEntities.Add("#45", 45);
                htmlEntities.Add("#46", 46);
                htmlEntities.Add("#47", 47);
                htmlEntities.Add("#48", 48);
                htmlEntities.Add("#49", 49);
                htmlEntities.Add("#50", 50);
                htmlEntities.Add("#51", 51);
                htmlEntities.Add("#52", 52);
                htmlEntities.Add("#53", 53);
                htmlEntities.Add("#54", 54);
                htmlEntities.Add("#55", 55);
                htmlEntities.Add("#56", 56);
                htmlEntities.Add("#57", 57);
                htmlEntities.Add("#58", 58);
                htmlEntities.Add("#59", 59);
                htmlEntities.Add("#60", 60);
                htmlEntities.Add("#61", 61);
                htmlEntities.Add("#62", 62);
                htmlEntities.Add("#63", 63);
                htmlEntities.Add("#64", 64);
                htmlEntities.Add("#65", 65);
                htmlEntities.Add("#66", 66);
                htmlEntities.Add("#67", 67);
                htmlEntities.Add("#68", 68);
                htmlEntities.Add("#69", 69);
                htmlEntities.Add("#70", 70);
                htmlEntities.Add("#71", 71);
                htmlEntities.Add("#72", 72);
                htmlEntities.Add("#73", 73);
                htmlEntities.Add("#74", 74);
                htmlEntities.Add("#75", 75);
                htmlEntities.Add("#76", 76);
                htmlEntities.Add("#77", 77);
                htmlEntities.Add("#78", 78);
                htmlEntities.Add("#79", 79);
                htmlEntities.Add("#80", 80);
                htmlEntities.Add("#81", 81);
                htmlEntities.Add("#82", 82);
                htmlEntities.Add("#83", 83);
                htmlEntities.Add("#84", 84);
                htmlEntities.Add("#85", 85);
                htmlEntities.Add("#86", 86);
                htmlEntities.Add("#87", 87);
                htmlEntities.Add("#88", 88);
                htmlEntities.Add("#89", 89);
                htmlEntities.Add("#90", 90);
                htmlEntities.Add("#91", 91);
                htmlEntities.Add("#92", 92);
                htmlEntities.Add("#93", 93);
                htmlEntities.Add("#94", 94);
                htmlEntities.Add("#95", 95);
                htmlEntities.Add("#96", 96);
                htmlEntities.Add("#97", 97);
                htmlEntities.Add("#98", 98);
                htmlEntities.Add("#99", 99);
                htmlEntities.Add("#100", 100);
                htmlEntities.Add("#101", 101);
                htmlEntities.Add("#102", 102);
                htmlEntities.Add("#103", 103);
                htmlEntities.Add("#104", 104);
                htmlEntities.Add("#105", 105);
                htmlEntities.Add("#106", 106);
                htmlEntities.Add("#107", 107);
                htmlEntities.Add("#108", 108);
                htmlEntities.Add("#109", 109);
                htmlEntities.Add("#110", 110);
                htmlEntities.Add("#111", 111);
                htmlEntities.Add("#112", 112);
                htmlEntities.Add("#113", 113);
                htmlEntities.Add("#114", 114);
                htmlEntities.Add("#115", 115);
                htmlEntities.Add("#116", 116);
                htmlEntities.Add("#117", 117);
                htmlEntities.Add("#118", 118);
                htmlEntities.Add("#119", 119);
                htmlEntities.Add("#120", 120);
                htmlEntities.Add("#121", 121);
                htmlEntities.Add("#122", 122);
                htmlEntities.Add("#123", 123);
                htmlEntities.Add("#124", 124);
                htmlEntities.Add("#125", 125);
                htmlEntities.Add("#126", 126);
                htmlEntities.Add("#127", 127);
                htmlEntities.Add("#128", 128);
                htmlEntities.Add("#129", 129);
                htmlEntities.Add("#130", 130);
                htmlEntities.Add("#131", 131);
                htmlEntities.Add("#132", 132);
                htmlEntities.Add("#133", 133);
                htmlEntities.Add("#134", 134);
                htmlEntities.Add("#135", 135);
                htmlEntities.Add("#136", 136);
                htmlEntities.Add("#137", 137);
                htmlEntities.Add("#138", 138);
                htmlEntities.Add("#139", 139);
                htmlEntities.Add("#140", 140);
                htmlEntities.Add("#141", 141);
                htmlEntities.Add("#142", 142);
                htmlEntities.Add("#143", 143);
                htmlEntities.Add("#144", 144);
                htmlEntities.Add("#145", 145);
                htmlEntities.Add("#146", 146);
                htmlEntities.Add("#147", 147);
                htmlEntities.Add("#148", 148);
                htmlEntities.Add("#149", 149);
                htmlEntities.Add("#150", 150);
                htmlEntities.Add("#151", 151);
                htmlEntities.Add("#152", 152);
                htmlEntities.Add("#153", 153);
                htmlEntities.Add("#154", 154);
                htmlEntities.Add("#155", 155);
                htmlEntities.Add("#156", 156);
                htmlEntities.Add("#157", 157);
                htmlEntities.Add("#158", 158);
                htmlEntities.Add("#159", 159);
                htmlEntities.Add("#160", 160);
                htmlEntities.Add("#161", 161);
                htmlEntities.Add("#162", 162);
                htmlEntities.Add("#163", 163);
                htmlEntities.Add("#164", 164);
                htmlEntities.Add("#165", 165);
                htmlEntities.Add("#166", 166);
                htmlEntities.Add("#167", 167);
                htmlEntities.Add("#168", 168);
                htmlEntities.Add("#169", 169);
                htmlEntities.Add("#170", 170);
                htmlEntities.Add("#171", 171);
                htmlEntities.Add("#172", 172);
                htmlEntities.Add("#173", 173);
                htmlEntities.Add("#174", 174);
                htmlEntities.Add("#175", 175);
                htmlEntities.Add("#176", 176);
                htmlEntities.Add("#177", 177);
                htmlEntities.Add("#178", 178);
                htmlEntities.Add("#179", 179);
                htmlEntities.Add("#180", 180);
                htmlEntities.Add("#181", 181);
                htmlEntities.Add("#182", 182);
                htmlEntities.Add("#183", 183);
                htmlEntities.Add("#184", 184);
                htmlEntities.Add("#185", 185);
                htmlEntities.Add("#186", 186);
                htmlEntities.Add("#187", 187);
                htmlEntities.Add("#188", 188);
                htmlEntities.Add("#189", 189);
                htmlEntities.Add("#190", 190);
                htmlEntities.Add("#191", 191);
                htmlEntities.Add("#192", 192);
                htmlEntities.Add("#193", 193);
                htmlEntities.Add("#194", 194);
                htmlEntities.Add("#195", 195);
                htmlEntities.Add("#196", 196);
                htmlEntities.Add("#197", 197);
                htmlEntities.Add("#198", 198);
                htmlEntities.Add("#199", 199);
                htmlEntities.Add("#200", 200);
                htmlEntities.Add("#201", 201);
                htmlEntities.Add("#202", 202);
                htmlEntities.Add("#203", 203);
                htmlEntities.Add("#204", 204);
                htmlEntities.Add("#205", 205);
                htmlEntities.Add("#206", 206);
                htmlEntities.Add("#207", 207);
                htmlEntities.Add("#208", 208);
                htmlEntities.Add("#209", 209);
                htmlEntities.Add("#210", 210);
                htmlEntities.Add("#211", 211);
                htmlEntities.Add("#212", 212);
                htmlEntities.Add("#213", 213);
                htmlEntities.Add("#214", 214);
                htmlEntities.Add("#215", 215);
                htmlEntities.Add("#216", 216);
                htmlEntities.Add("#217", 217);
                htmlEntities.Add("#218", 218);
                htmlEntities.Add("#219", 219);
                htmlEntities.Add("#220", 220);
                htmlEntities.Add("#221", 221);
                htmlEntities.Add("#222", 222);
                htmlEntities.Add("#223", 223);
                htmlEntities.Add("#224", 224);
                htmlEntities.Add("#225", 225);
                htmlEntities.Add("#226", 226);
                htmlEntities.Add("#227", 227);
                htmlEntities.Add("#228", 228);
                htmlEntities.Add("#229", 229);
                htmlEntities.Add("#230", 230);
                htmlEntities.Add("#231", 231);
                htmlEntities.Add("#232", 232);
                htmlEntities.Add("#233", 233);
                htmlEntities.Add("#234", 234);
                htmlEntities.Add("#235", 235);
                htmlEntities.Add("#236", 236);
                htmlEntities.Add("#237", 237);
                htmlEntities.Add("#238", 238);
                htmlEntities.Add("#239", 239);
                htmlEntities.Add("#240", 240);
                htmlEntities.Add("#241", 241);
                htmlEntities.Add("#242", 242);
                htmlEntities.Add("#243", 243);
                htmlEntities.Add("#244", 244);
                htmlEntities.Add("#245", 245);
                htmlEntities.Add("#246", 246);
                htmlEntities.Add("#247", 247);
                htmlEntities.Add("#248", 248);
                htmlEntities.Add("#249", 249);
                htmlEntities.Add("#250", 250);
                htmlEntities.Add("#251", 251);
                htmlEntities.Add("#252", 252);
                htmlEntities.Add("#253", 253);
                htmlEntities.Add("#254", 254);
                htmlEntities.Add("#255", 255);
                // Assigned only after the table is complete; see the note at the null check.
                entityTable = htmlEntities;
            }

            // The lookup needs the exact key text. Only a value that matches a table key, such as
            // "amp" or "#65", resolves here.
            object key = _value.ToString();
            if (key != null)
            {
                object code = entityTable[key];
                if (code != null)
                {
                    // Unboxes to int, then narrows to a single UTF-16 char. Every value in the
                    // table is 9830 or below, so none of them is altered by the cast.
                    return new string((char)((int)code), 1);
                }
            }

            // Expects the "&#...;" form, with '#' at index 1. A value shorter than 2 characters
            // makes Substring throw ArgumentOutOfRangeException, which is outside the try below
            // and so reaches the caller.
            if (((((string)(_value))).Substring(1, 1) == "#"))
            {
                // "&#;" has no digits between "&#" and ";", so it decodes to an empty string
                // rather than being returned unchanged.
                if (((string)(_value)).Length == 3)
                {
                    return "";
                }
                try
                {
                    // Drops the leading "&#" and the last character, so "&#65;" yields "65", which
                    // is 65. Convert.ToInt32 reads only decimal digits. A hex form such as
                    // "&#x41;" throws FormatException, and digits beyond int range throw
                    // OverflowException. Both are caught below. For a 4-character value the
                    // substring holds a single character, for example "&#7;" gives "7".
                    int i = Convert.ToInt32(((string)(_value)).Substring(2, (((string)(_value)).Length - 3)));
                    // The cast to char is unchecked and keeps only the low 16 bits. For example,
                    // 65601 becomes 65601 - 65536 = 65, which is 'A', and -1 becomes 0xFFFF. Codes
                    // above the Basic Multilingual Plane therefore do not survive as surrogate
                    // pairs.
                    return ((char)i).ToString(CultureInfo.InvariantCulture);
                }
                catch
                {
                    // A reference that cannot be parsed is returned as it came in, so the caller's
                    // text is left as it was instead of failing.
                    return ((string)(_value));
                }
            }
            else
            {
                // Anything that is neither a table key nor a numeric reference, for example an
                // unknown name, is passed through untouched.
                return ((string)(_value));
            }
        }

    }
}
