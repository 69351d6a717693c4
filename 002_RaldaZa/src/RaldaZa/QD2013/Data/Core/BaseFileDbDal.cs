/*
 * Opens a file-based database from a path and an optional password, and exposes the resulting
 * helper through DbHelper. The non-generic base stores the arguments and calls the abstract OpenDb
 * from its constructor. The generic subclass implements OpenDb by asking the concrete subclass for
 * a new helper through NewDbHlper. When BaseDbDal.isUseDbCache is true, it first tries a static
 * cache keyed by path and password.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Common.Utils;

namespace RaldaZa.QD2013.Data.Core
{
    public abstract partial class BaseFileDbDal : BaseDbDal
    {
        protected readonly string _path;
        protected readonly string _pwd;

        /// <summary>
        /// Leaves _path and _pwd null and opens nothing, so DbHelper stays unset until OpenDb is
        /// called.
        /// </summary>
        public BaseFileDbDal()
        {

        }

        public BaseFileDbDal(string path, string pwd)
        {
            _path = path;
            _pwd = pwd;
            // The call dispatches to the most derived override and runs before any derived
            // constructor body. It must therefore rely only on its arguments, not on state those
            // bodies set.
            OpenDb(path, pwd);
        }

        public abstract void OpenDb(string path, string pwd);
    }

    public abstract class BaseFileDbDal<TDbHelper> : BaseFileDbDal
        where TDbHelper : IDbHelper
     {
        /// <summary>
        /// Set by OpenDb to either a cached helper or whatever NewDbHlper returned, which may be
        /// null.
        /// </summary>
        public TDbHelper DbHelper;
        // static cache for a given file path
        private static readonly Dictionary<string, TDbHelper> _dbCache = new Dictionary<string, TDbHelper>(
            StringComparer.OrdinalIgnoreCase);
        protected abstract TDbHelper NewDbHlper(string path , string pwd);

        public BaseFileDbDal()
        {

        }

        public BaseFileDbDal(string path, string pwd)
            : base(path, pwd)
        {
            
        }

        public override void OpenDb(string path,string pwd)
        {
            // Key example: path "a.db" with pwd "x" gives "a.db;Password=x", and a null or empty
            // pwd gives "a.db". The dictionary is a static field of a generic class, so each
            // TDbHelper type has its own cache, and keys are compared ignoring case.
            string key;
            if (!string.IsNullOrEmpty(pwd))
            {
                key = path + ";Password=" + pwd;
            }
            else { key = path; }

            // reuse open DbHelper, if one exists
            if (isUseDbCache && _dbCache.ContainsKey(key))
            {
                DbHelper = _dbCache[key];
                return;
            }
            else
            {
                DbHelper = NewDbHlper(path, pwd);
            }
            // A null helper is never cached, so a later call for the same key calls NewDbHlper
            // again.
            if (isUseDbCache && DbHelper != null)
            {
                _dbCache.Add(key, DbHelper);
            }
        }

    }
}
