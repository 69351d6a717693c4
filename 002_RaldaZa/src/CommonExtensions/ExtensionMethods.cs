/*
 * A grab bag of extension helpers: mapping one object's properties onto a class's widest
 * constructor, convert-or-fallback wrappers around Convert.ChangeType, predicate-expression
 * composition, DataTable building with CSV and XML export, file deletion and listing, sequence
 * utilities, runtime C# compilation, string filters and size conversions. Many members take `this
 * object` and cast it inside, so a receiver of the wrong type compiles but fails with
 * InvalidCastException when called. AsOrDefault, TryAs, AsOrNull and TryAsReference all go through
 * the single-argument As<T>, so its conversion rules govern every one of them. ToDataTable builds
 * tables of the kind that ExportToCsv and ToXml read. No state is shared between calls.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Linq;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using System.Runtime.CompilerServices;


using System.CodeDom.Compiler;

using Microsoft.CSharp;

namespace CommonExtensions
{
    /// <summary>
    /// Internal, so these extensions resolve only inside this assembly.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// The value of myType is never read; it only lets the compiler infer T. Each parameter of
        /// the chosen constructor is filled from a public property of a whose name matches it
        /// ignoring case. A property of the same type is copied, another type goes through
        /// Convert.ChangeType, and anything else falls back to a default. For example, {Id = "5",
        /// name = "x"} mapped onto a constructor (int id, string name) gives id = 5 and name = "x".
        /// </summary>
        public static T As<T>(this object a, T myType) where T : class
        {
            var comparer = StringComparer.CurrentCultureIgnoreCase;

            // The descending sort puts the constructor with the most parameters first, so First()
            // takes that one. Non-public constructors count too.
            var ConstructorWithMostParams = typeof(T).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).OrderByDescending(c => c.GetParameters().Length).First();
            var ctorParams = ConstructorWithMostParams.GetParameters();

            // GetProperties() returns public properties only, so private state on a is never
            // mapped.
            var instanceProperties = new List<PropertyInfo>(a.GetType().GetProperties());
            if (ctorParams.Length > 0)
            {
                //create a set of inputs for the parameters
                var parameters = new object[ctorParams.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    var type = ctorParams[i].ParameterType;
                    // Find returns the first property that matches, using the current culture's
                    // case-insensitive comparison.
                    var p = instanceProperties.Find(item => comparer.Compare(item.Name, ctorParams[i].Name) == 0);
                    // Indexers are skipped because GetValue with a null index array would throw
                    // for them.
                    if (p != null && p.CanRead && p.GetIndexParameters().Length == 0)
                    {
                        // Only an exact type match is copied as-is; a property whose type derives
                        // from the parameter type still goes through ChangeType.
                        if (p.PropertyType == type)
                        {
                            parameters[i] = p.GetValue(a, null);
                            continue;
                        }
                        else
                        {
                            // A failed conversion, such as a null value for an int parameter or
                            // "abc" for an int, is swallowed and falls through to the default
                            // below.
                            try
                            {
                                parameters[i] = Convert.ChangeType(p.GetValue(a, null), type);
                                continue;
                            }
                            catch
                            {

                            }
                        }
                    }

                    // Activator.CreateInstance on a value type gives its zeroed value, for example
                    // 0 for int. Reference types get null.
                    parameters[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
                }

                // Exceptions thrown inside the constructor arrive wrapped in
                // TargetInvocationException.
                return (T)ConstructorWithMostParams.Invoke(parameters);
            }
            else return (T)ConstructorWithMostParams.Invoke(null);
        }

        /// <summary>
        /// Items are compared with default equality. Calling it with no list arguments passes an
        /// empty array, so the result is false.
        /// </summary>
        public static bool In<Q>(this Q item, params Q[] list)
        {
            if (item == null)
            {
                throw new ArgumentNullException(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(61956));
            }

            return list.Contains(item);
        }

        /// <summary>
        /// Runs eagerly over the whole sequence. An exception from action stops the loop, and the
        /// items already processed stay processed.
        /// </summary>
        public static void Each<R>(this IEnumerable<R> ie, Action<R> action)
        {
            foreach (var i in ie)
            {
                action(i);
            }
        }

        /// <summary>
        /// Convert.ChangeType uses the current culture and needs IConvertible. For example,
        /// "12".As&lt;int&gt;() gives 12, while "abc".As&lt;int&gt;() throws FormatException. A
        /// Nullable target such as int? throws InvalidCastException.
        /// </summary>
        public static T As<T>(this object a)
        {
            return (T)Convert.ChangeType(a, typeof(T));
        }

        /// <summary>
        /// Any exception becomes default(T), so "abc".AsOrDefault&lt;int&gt;() returns 0.
        /// </summary>
        public static T AsOrDefault<T>(this object a)
        {
            try
            {
                return a.As<T>();
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// The result is true only if As&lt;T&gt; did not throw; on failure b is default(T).
        /// </summary>
        public static bool TryAs<T>(this object a, out T b)
        {
            try
            {
                b = a.As<T>();
                return true;
            }
            catch
            {
                b = default(T);
                return false;
            }
        }

        /// <summary>
        /// Same as AsOrDefault&lt;T&gt;, but on failure it returns the caller's def instead of
        /// default(T).
        /// </summary>
        public static T AsOrDefault<T>(this object a, T def)
        {
            try
            {
                return a.As<T>();
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// def is assigned to b only when the conversion throws. On success it is ignored.
        /// </summary>
        public static bool TryAs<T>(this object a, out T b, T def)
        {
            try
            {
                b = a.As<T>();
                return true;
            }
            catch
            {
                b = def;
                return false;
            }
        }

        /// <summary>
        /// Limited to reference types so that failure can be reported as null.
        /// </summary>
        public static T AsOrNull<T>(this object a) where T : class
        {
            try
            {
                return a.As<T>();
            }
            catch
            {
                return null;
            }
        }

        public static bool TryAsReference<T>(this object a, out T b) where T : class
        {
            try
            {
                b = a.As<T>();
                return true;
            }
            catch
            {
                b = null;
                return false;
            }
        }

        /// <summary>
        /// Does nothing with its receiver, so any value can be passed to it as a statement.
        /// </summary>
        public static void Nothing(this object a)
        {
        }

        /// <summary>
        /// Passes the receiver to action, which lets an expression's result be named and used
        /// inline.
        /// </summary>
        public static void Use<V>(this V a, Action<V> action)
        {
            action(a);
        }

        /// <summary>
        /// A string that does not match the first pattern is returned untouched. Otherwise it is
        /// split on a second pattern and rejoined with a fixed separator.
        /// </summary>
        public static string NormalizeSeparators(this object a)
        {
            if (!Regex.IsMatch((string)a, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62006)))
            {
                return (string)a;
            }
            return string.Join(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(7130), Regex.Split((string)a, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62020)));
        }

        /// <summary>
        /// The first character is uppercased using the current culture. "abc" becomes "Abc", and an
        /// empty string throws IndexOutOfRangeException.
        /// </summary>
        public static string LittleUpper(this object a)
        {
            return ((string)a)[0].ToString().ToUpper() + ((string)a).Substring(1);
        }

        /// <summary>
        /// b must be a culture name that CultureInfo accepts; an unknown name throws
        /// CultureNotFoundException.
        /// </summary>
        public static string Rmb(this double a, object b)
        {
            return string.Format(new CultureInfo((string)b), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62054), a);
        }

        /// <summary>
        /// Use this as the seed of an And chain, because true &amp;&amp; p equals p. Seed an Or
        /// chain with False&lt;T&gt;().
        /// </summary>
        public static Expression<Func<T, bool>> True<T>()
        {
            ParameterExpression p = Expression.Parameter(typeof(T), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62068));
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(true), p);
        }

        public static Expression<Func<T, bool>> False<T>()
        {
            ParameterExpression p = Expression.Parameter(typeof(T), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62068));
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(false), p);
        }

        /// <summary>
        /// right is applied to left's parameters through Invoke, so the two lambdas need not share
        /// a ParameterExpression. Expression.Or does not short-circuit, so both sides are always
        /// evaluated.
        /// </summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var invokedExpr = Expression.Invoke(right, left.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.Or(left.Body, invokedExpr), left.Parameters);
        }

        /// <summary>
        /// Like Or, this uses Expression.And, which evaluates right even when left is false.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var invokedExpr = Expression.Invoke(right, left.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.And(left.Body, invokedExpr), left.Parameters);
        }
        /// <summary>
        /// Columns come from the runtime type of the first item and are reused for every later row.
        /// A null or empty source gives a table with no columns.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> source)
        {

            DataTable table = new DataTable();

            PropertyInfo[] properties = null;

            if (source == null) return table;

            foreach (T item in source)
            {

                if (properties == null)
                {

                    properties = item.GetType()
                                      .GetProperties();

                    foreach (PropertyInfo pI in properties)
                    {
                        Type propertyType = pI.PropertyType;

                        // DataColumn does not accept Nullable<T>, so an int? property becomes an
                        // int column.
                        if ((propertyType.IsGenericType) &&
                          (propertyType.GetGenericTypeDefinition()
                          == typeof(Nullable<>)))
                        {
                            propertyType = propertyType.GetGenericArguments()[0];
                        }

                        table.Columns.Add(new DataColumn(pI.Name, propertyType));
                    }

                }

                DataRow row = table.NewRow();

                foreach (PropertyInfo pI in properties)
                {
                    // Null property values are stored as DBNull, which DataRow uses for missing
                    // values.
                    row[pI.Name] = pI.GetValue(item, null) ?? DBNull.Value;
                }

                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary>
        /// Appends the table to a fixed file path, either with or without a header row. Each
        /// non-null cell is escaped and wrapped in quote strings, and a DBNull cell leaves its
        /// field empty.
        /// </summary>
        public static void ExportToCsv(this object table, object separator, bool includeHeader)
        {
            StringBuilder builder = new StringBuilder();
            if (includeHeader)
            {
                foreach (DataColumn dataColumn in ((DataTable)table).Columns)
                {
                    builder.Append(dataColumn.ColumnName);
                    builder.Append((string)separator);
                }
                // Removing one character drops the trailing separator only when the separator is a
                // single character. For example, "A,B," becomes "A,B".
                builder.Length -= 1;
                builder.Append(Environment.NewLine);
            }
            foreach (DataRow dataRow in ((DataTable)table).Rows)
            {
                object[] itemArray = dataRow.ItemArray;
                for (int index = 0; index < itemArray.Length; index++)
                {
                    object value = itemArray[index];
                    if (!(value is DBNull))
                    {
                        string text = value.ToString();
                        text = text.Replace(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(44360), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(44352));
                        text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(44360) + text + sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(44360);
                        builder.Append(text + (string)separator);
                    }
                    else
                    {
                        builder.Append((string)separator);
                    }
                }
                builder.Length -= 1;
                builder.Append(Environment.NewLine);
            }
            // With append true the file is created if it is missing, and existing text is kept, so
            // repeated calls accumulate output.
            using (StreamWriter streamWriter = new StreamWriter(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62074), true))
            {
                streamWriter.Write(builder.ToString());
            }
        }

        /// <summary>
        /// Builds a root element named rootName with one child per row. The table's TableName and
        /// column names become element names, so they must be valid XML names. DBNull cells become
        /// empty text, and only spaces are trimmed from the values.
        /// </summary>
        public static XDocument ToXml(this object table, object rootName)
        {
            DataTable dt = (DataTable)table;
            XDocument xDocument = new XDocument();
            xDocument.Declaration = new XDeclaration(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(900), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(10000), "");
            xDocument.Add(new XElement((string)rootName));

            foreach (DataRow row in dt.Rows)
            {
                XElement xElement = new XElement(dt.TableName);
                foreach (DataColumn column in dt.Columns)
                {
                    xElement.Add(new XElement(column.ColumnName, row[column].ToString().Trim(' ')));
                }
                if (xDocument.Root != null)
                    xDocument.Root.Add(xElement);
            }
            return xDocument;
        }

        /// <summary>
        /// Duplicates are dropped by the default equality comparer. A null source throws.
        /// </summary>
        public static HashSet<T> ToSet<T>(this IEnumerable<T> source)
        {
            HashSet<T> hashSet = new HashSet<T>();

            foreach (T item in source)
            {
                hashSet.Add(item);
            }

            return hashSet;
        }

        /// <summary>
        /// Lazy, and it continues from the enumerator's current position. The result can be walked
        /// only once, and the enumerator is not disposed.
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this IEnumerator<T> enumerator)
        {
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }

        /// <summary>
        /// Searches only the top directory.
        /// </summary>
        public static int DeleteFiles(this object dirPath, object filter)
        {
            return DeleteFiles(dirPath, filter, false);
        }

        /// <summary>
        /// dirPath must be a DirectoryInfo, and filter is a search pattern such as "*.tmp". The
        /// return value counts the deleted files. If a delete throws, the loop stops and files
        /// already deleted stay deleted.
        /// </summary>
        public static int DeleteFiles(this object dirPath, object filter, bool includeSubdirs)
        {
            int count = 0;
            var files = ((DirectoryInfo)dirPath).GetFiles((string)filter, includeSubdirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            for (int i = 0; i < files.Length; i++)
            {
                files[i].Delete();
                count++;
            }
            return count;
        }

        /// <summary>
        /// Lazy: the reader advances only as the result is enumerated, it is never closed here, and
        /// it can be read only once.
        /// </summary>
        public static IEnumerable<T> ManyFrom<T>(this object reader, Func<SqlDataReader, T> projection)
        {
            SqlDataReader dataReader = (SqlDataReader)reader;
            while (dataReader.Read())
            {
                yield return projection(dataReader);
            }
        }

        /// <summary>
        /// arr must be a T[]. The same array is filled in place and returned, so with a reference
        /// type every slot holds the same object.
        /// </summary>
        public static T[] Fill<T>(this object arr, T fillThing)
        {
            for (int i = 0; i < ((Array)arr).Length; i++)
            {
                ((T[])arr)[i] = fillThing;
            }
            return (T[])arr;
        }

        /// <summary>
        /// The selector runs on a thread-pool thread as soon as this returns. Calling the returned
        /// function blocks until the work finishes and rethrows any exception from the selector.
        /// Delegate BeginInvoke is supported only on .NET Framework.
        /// </summary>
        public static Func<TResult> ToAsyncSelect<T, TResult>(this IEnumerable<T> source, Func<IEnumerable<T>, TResult> asyncSelector)
        {
            Func<IEnumerable<T>, TResult> work = e => asyncSelector(e);
            IAsyncResult r = work.BeginInvoke(source, null, null);
            return () => work.EndInvoke(r);
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, which is why T has the new()
        /// constraint. Position is reset to 0 so the reader starts from the beginning of the
        /// serialized output.
        /// </summary>
        public static string ToXmlString<T>(this T value) where T : new()
        {
            string sReturn;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(memoryStream, value);
                memoryStream.Flush();
                memoryStream.Position = 0;
                sReturn = new StreamReader(memoryStream).ReadToEnd();
            }
            return sReturn;
        }
        /// <summary>
        /// String.Replace is ordinal and removes every occurrence, so "a-b-c".Without('-') gives
        /// "abc".
        /// </summary>
        public static string Without(this object a, char b)
        {
            a = ((string)a).Replace(b.ToString(), "");
            return (string)a;
        }

        /// <summary>
        /// Each character is removed in turn from the running result.
        /// </summary>
        public static string Without(this object a, params char[] chars)
        {
            foreach (char ch in chars)
            {
                a = ((string)a).Replace(ch.ToString(), "");
            }

            return (string)a;
        }

        /// <summary>
        /// An empty b makes String.Replace throw ArgumentException.
        /// </summary>
        public static string Without(this object a, object b)
        {
            a = ((string)a).Replace((string)b, "");
            return (string)a;
        }

        /// <summary>
        /// Random keys are assigned per item and sorted on. The list is built at once, so the order
        /// stays fixed however many times the result is enumerated.
        /// </summary>
        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source)
        {
            Random r = new Random((int)DateTime.Now.Ticks);

            return source
                .Select(
                    x => new
                    {
                        Number = r.Next(),
                        Item = x
                    })
                .OrderBy(x => x.Number)
                .Select(x => x.Item).ToList();
        }
        /// <summary>
        /// Stops at the end of the shortest of the three sequences and disposes all three
        /// enumerators.
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, IEnumerable<TThird> third, Func<TFirst, TSecond, TThird, TResult> resultSelector)
        {
            using (IEnumerator<TFirst> firstEnumerator = first.GetEnumerator())
            using (IEnumerator<TSecond> secondEnumerator = second.GetEnumerator())
            using (IEnumerator<TThird> thirdEnumerator = third.GetEnumerator())
                while (firstEnumerator.MoveNext() && secondEnumerator.MoveNext() && thirdEnumerator.MoveNext())
                    yield return resultSelector(firstEnumerator.Current, secondEnumerator.Current, thirdEnumerator.Current);
        }
        /// <summary>
        /// The first item for each key wins. Keys 1, 2, 1 keep the first and second items.
        /// keySelector runs twice for each item whose key is new, and the order of the values is
        /// not guaranteed.
        /// </summary>
        public static IEnumerable<T> ToDistinct<T>(this ICollection<T> source, Func<T, int> keySelector)
        {
            var unique = new Dictionary<int, T>();
            foreach (var item in source)
            {
                if (!unique.ContainsKey(keySelector(item)))
                    unique.Add(keySelector(item), item);
            }
            return unique.Values.AsEnumerable();
        }
        /// <summary>
        /// Unlike Each, a null source does nothing instead of throwing.
        /// </summary>
        public static void SafeEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null) return;
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// a must be C# source text. Compile errors appear in CompilerResults.Errors and are not
        /// thrown. With GenerateInMemory set, the assembly is loaded and not written as a file
        /// output.
        /// </summary>
        public static CompilerResults CompileSource(this object a, string sClassName = "dynamicCompile", params string[] additionalAssemblies)
        {
            CSharpCodeProvider provider = new CSharpCodeProvider(new Dictionary<string, string>
            {
                { sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62112), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62146) }
            });
            CompilerParameters parameters = new CompilerParameters();

            parameters.ReferencedAssemblies.Add(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(60652));
            parameters.ReferencedAssemblies.Add(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(60704));
            parameters.OutputAssembly = sClassName;
            parameters.GenerateExecutable = false;
            parameters.GenerateInMemory = true;
            parameters.ReferencedAssemblies.AddRange(additionalAssemblies);

            return provider.CompileAssemblyFromSource(parameters, (string)a);
        }

        /// <summary>
        /// Four pattern checks and a length check run in order, and each runs only if all the
        /// earlier ones passed. The second pattern is the same lookup entry that
        /// NormalizeSeparators tests.
        /// </summary>
        public static bool MatchesAllRules(this object a)
        {
            bool bReturn = Regex.IsMatch((string)a, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62158));
            if (bReturn)
            {
                bReturn = Regex.IsMatch((string)a, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62006));
            }
            if (bReturn)
            {
                bReturn = Regex.IsMatch((string)a, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62170));
            }
            if (bReturn)
            {
                bReturn = Regex.IsMatch((string)a, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62184));
            }
            if (bReturn)
            {
                // Length > 7 means at least 8 characters.
                bReturn = ((string)a).Length > 7;
            }
            return bReturn;
        }

        public static bool IsBetween<T>(this T value, T lower, T upper) where T : IComparable<T>
        {
            // The range is half-open: 1.IsBetween(1, 5) is true, but 5.IsBetween(1, 5) is false.
            return (value.CompareTo(lower) >= 0 && value.CompareTo(upper) < 0);
        }

        public static List<string> FileList(this object a)
        {
            // A missing directory gives null, not an empty list. Only file names from the top
            // directory are returned.
            if (!Directory.Exists((string)a)) return null;
            return Directory.GetFiles((string)a).Select(f => Path.GetFileName(f)).ToList();
        }

        /// <summary>
        /// The arithmetic is in int, so in an unchecked context 2048.MbToBytes() reaches 2^31 and
        /// wraps to a negative number.
        /// </summary>
        public static int KbToBytes(this int a) => a * 1024;

        public static int MbToBytes(this int a) => a.KbToBytes() * 1024;

        public static int GbToBytes(this int a) => a.MbToBytes() * 1024;

        /// <summary>
        /// GbToBytes is computed in int before the widening multiply. 1 gives 1073741824 * 1024 =
        /// 1099511627776, but for 2 GbToBytes already wraps to -2147483648.
        /// </summary>
        public static long TbToBytes(this int a) => a.GbToBytes() * 1024L;
    }
}
