/*
 * Builds and saves a catalogue of plugins found in the subfolders of a folder beside the
 * application. RefreshPuginStore counts the files in every subfolder and raises the starting
 * event. ScanPluginDirectory then loads each file as an assembly and records each type carrying a
 * PluginAttribute as a PluginInfo, raising progress as it goes. The catalogue is written as XML to
 * the store file before the completed event fires. LoadPuginStore reads that file back through the
 * serializer built in the static constructor.
 */
namespace RaldaZa.Framework.Core.Plugin
{
    using RaldaZa.Framework.Core.Plugin.Entity;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;
    
    public sealed class PluginStoreManager
    {
        private const string PluginStoreFileName = "<plugin store file>";
        private const string PluginsDirectoryName = "<plugins directory>";
        private const string IconFileSuffix = "<icon suffix>";
        private const string DefaultIconFile = "<default icon>";

        public static readonly string PluginStoreFile;
        public static readonly string PluginsDirectory;
        private static XmlSerializer storeSerializer;

        public static event PluginStoreRefreshHandler OnPluginStoreRefreshProgress;

        public static event PluginStoreRefreshOnStartHandler OnPluginStoreRefreshStarting;

        public static event PluginStoreRefreshOnCompleteHandler OnPluginStoreRefreshCompleted;

        /// <summary>
        /// Both paths are resolved once against the application base directory, before any static
        /// member is first used.
        /// </summary>
        static PluginStoreManager()
        {
            PluginStoreFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PluginStoreFileName);
            PluginsDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PluginsDirectoryName);
            storeSerializer = new XmlSerializer(typeof(PluginStore));
        }

        public PluginStoreManager()
        {
        }

        private static void RaiseRefreshProgress(PluginStoreRefreshProgressEventArgs e)
        {
            // The null check lets raising work when nobody has subscribed; handlers run
            // synchronously on the refreshing thread.
            if (OnPluginStoreRefreshProgress != null)
            {
                OnPluginStoreRefreshProgress(e);
            }
        }

        private static void RaiseRefreshStarting()
        {
            if (OnPluginStoreRefreshStarting != null)
            {
                OnPluginStoreRefreshStarting();
            }
        }

        private static void RaiseRefreshCompleted()
        {
            if (OnPluginStoreRefreshCompleted != null)
            {
                OnPluginStoreRefreshCompleted();
            }
        }

        public static PluginStore LoadPuginStore()
        {
            if (File.Exists(PluginStoreFile))
            {
                StreamReader reader = new StreamReader(PluginStoreFile);

                PluginStore store = (PluginStore)storeSerializer.Deserialize(reader);
                reader.Close();
                return store;
            }
            // Returns null when no refresh has written the store file yet, so callers must handle
            // null.
            return null;
        }

        public static PluginStore RefreshPuginStore()
        {
            PluginStore store = new PluginStore();
            // Only immediate subfolders are scanned, and only files directly inside them; files at
            // the top of the plugins folder are ignored.
            string[] directories = Directory.GetDirectories(PluginsDirectory);
            // Each offset is the number of files in all earlier folders, making progress positions
            // global. For folders holding 3 and 2 files, the offsets are 0 and 3 and the total is
            // 5. The second file of the second folder then reports 3 + 1 + 1 = 5.
            int[] fileOffsets = new int[directories.Length];
            int totalFiles = 0;

            for (int i = 0; i < directories.Length; i++)
            {
                int fileCount = Directory.GetFiles(directories[i]).Length;
                fileOffsets[i] = totalFiles;
                totalFiles += fileCount;
            }

            RaiseRefreshStarting();

            for (int j = 0; j < directories.Length; j++)
            {
                string[] files = Directory.GetFiles(directories[j]);
                ScanPluginDirectory(ref store, directories[j], files, totalFiles, fileOffsets[j]);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(PluginStore));
            // StreamWriter replaces any existing store file.
            StreamWriter writer = new StreamWriter(PluginStoreFile);
            serializer.Serialize(writer, store);
            writer.Close();

            RaiseRefreshCompleted();
            return store;
        }

        private static void ScanPluginDirectory(ref PluginStore store, string installPath, string[] assemblyFiles, int totalFiles, int fileOffset)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

            for (int fileIndex = 0; fileIndex < assemblyFiles.Length; fileIndex++)
            {
                string assemblyFile = assemblyFiles[fileIndex];
                try
                {
                    // Every file is tried, whatever its extension. The empty catch means a file
                    // that fails to load or inspect is skipped, along with its remaining types.
                    Type[] types = Assembly.LoadFile(assemblyFile).GetTypes();
                    for (int typeIndex = 0; typeIndex < types.Length; typeIndex++)
                    {
                        Type type = types[typeIndex];
                        // With inherit set to false, the attribute must be declared on the type
                        // itself; only the first one found is used.
                        object[] attributes = type.GetCustomAttributes(typeof(PluginAttribute), false);
                        if (attributes == null || attributes.Length == 0)
                        {
                            continue;
                        }

                        PluginAttribute attribute = (PluginAttribute)attributes[0];
                        string iconFile = Path.Combine(installPath, type.Name + IconFileSuffix);
                        if (!File.Exists(iconFile))
                        {
                            iconFile = DefaultIconFile;
                        }

                        PluginInfo item = new PluginInfo();
                        item.Name = attribute.Name;
                        item.Description = attribute.Description;
                        item.Type = type.FullName;
                        // Removing the base directory makes stored paths relative. With base
                        // "C:\App\", the file "C:\App\P\A\x.dll" becomes "P\A\x.dll".
                        item.AssemblyFile = assemblyFile.Replace(baseDirectory, "");
                        item.InstallPath = installPath.Replace(baseDirectory, "");
                        item.Icon = iconFile.Replace(baseDirectory, "");

                        store.Plugins.Add(item);
                        // Progress is raised per plugin type found, so a file with no plugins
                        // raises nothing.
                        RaiseRefreshProgress(new PluginStoreRefreshProgressEventArgs(item, totalFiles, fileOffset + fileIndex + 1));
                    }
                }
                catch
                {
                }
            }
        }
    }
}
