/*
 * Maps bh keys to cc strings that are read once from an XML file in the current province folder,
 * and answers lookups against that map. The Configs getter creates the dictionary and loads it on
 * first access, so BhExists and GetCc both trigger the load. If the file is missing or cannot be
 * parsed, the result is an empty or partial map that is not reloaded.
 */
namespace RaldaZa.QD2013.Model
{
    public static class CustomClCc
    {
        private static System.Collections.Generic.Dictionary<string, string> configs;

        /// <summary>
        /// Only LoadConfigs sets this, at its end, and nothing resets it, so the file is read at
        /// most once.
        /// </summary>
        private static bool loaded;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool BhExists(string bh)
        {
            // A null or empty key returns false before Configs is touched, so it never triggers
            // loading.
            if (string.IsNullOrEmpty(bh))
            {
                return false;
            }

            return Configs.ContainsKey(bh);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetCc(string bh)
        {
            // A missing key, or a null or empty one, yields string.Empty rather than null.
            string cc = string.Empty;

            if (string.IsNullOrEmpty(bh))
            {
                return cc;
            }

            if (Configs.ContainsKey(bh))
            {
                cc = Configs[bh];
            }

            return cc;
        }

        public static System.Collections.Generic.Dictionary<string, string> Configs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (configs == null)
                {
                    // LoadConfigs writes to this field directly, so the field must exist before
                    // the load below.
                    configs = new System.Collections.Generic.Dictionary<string, string>();
                }

                if (!loaded)
                {
                    LoadConfigs();
                }

                return configs;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetConfigFilePath()
        {
            // The path joins the current province folder with a file name returned by Marsbs3Rmfa.
            return System.IO.Path.Combine(RaldaZa.QD2013.QDCommon.QdPath.GetCurrentProvincePath(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174508));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void LoadConfigs()
        {
            // Any exception is swallowed, and entries added before it stay in the map.
            try
            {
                string path = GetConfigFilePath();

                if (System.IO.File.Exists(path))
                {
                    System.Xml.Linq.XDocument document = System.Xml.Linq.XDocument.Load(path);

                    foreach (System.Xml.Linq.XElement element in document.Root.Elements(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(157480)))
                    {
                        string bh = RaldaZa.Framework.Extension.XElementExtensions.AttribAsString(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(160930));

                        string cc = RaldaZa.Framework.Extension.XElementExtensions.AttribAsString(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174534));

                        if (string.IsNullOrEmpty(bh))
                        {
                            continue;
                        }

                        // When bh values repeat, the first element wins; later ones are skipped
                        // instead of making Add throw.
                        if (configs.ContainsKey(bh))
                        {
                            continue;
                        }

                        configs.Add(bh, cc);
                    }
                }
            }
            catch
            {
            }

            // This runs even after a failure, so later edits to the file are not picked up.
            loaded = true;
        }
    }
}
