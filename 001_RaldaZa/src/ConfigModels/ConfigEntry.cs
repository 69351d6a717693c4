/*
 * Holds four strings for a configuration entry: title and note through get/set method pairs, type
 * and name through properties. Every accessor is a plain field read or write with no checks, so
 * null or empty values are stored and returned as given. The constructor first runs
 * InitializeComponent, which calls CalcInitializer.AppBootstrap.lvuaXG6zTnu3n, and then passes the
 * new instance to the empty fAOrnCvjaAJwGCPp2Sxb.
 */
using System;
using System.Runtime.CompilerServices;

namespace ConfigModels
{
    partial class ConfigEntry
    {
        /// <summary>
        /// All four fields start as null, and each getter returns null until its setter has run.
        /// </summary>
        string title;
        string type;
        string name;
        string note;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTitle()
        {
            return title;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(string value)
        {
            title = value;
        }

        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                type = value;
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
        public string GetNote()
        {
            return note;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNote(string value)
        {
            note = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigEntry()
        {
            // InitializeComponent is static but is called here, so the bootstrap call repeats for
            // every new ConfigEntry rather than once per type.
            InitializeComponent();
            fAOrnCvjaAJwGCPp2Sxb(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void fAOrnCvjaAJwGCPp2Sxb(object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitializeComponent()
        {
            CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
        }
    }
}
