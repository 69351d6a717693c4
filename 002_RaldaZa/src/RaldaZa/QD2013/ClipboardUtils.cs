/*
 * Puts objects on the Windows Forms clipboard inside a QClipboardData container that records a
 * data type and an item list, under a format name that defaults to "ObjectList:" plus the type's
 * short name. Every write is wrapped in ObjectState.BeginSerializer/EndSerializer and every read
 * in BeginDeSerializer/EndDeSerializer, with the End call in a finally block so it runs even when
 * the clipboard throws. On the read side, DoReadFromClipboardExt fetches the container,
 * DoReadFromClipboard unwraps its item list, and the typed readers filter that list by type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RaldaZa.Framework.Extension;
using System.Windows.Forms;

namespace RaldaZa.QD2013
{
    public static class ClipboardUtils
    {
        /// <summary>
        /// Uses Name, not FullName, so a type named Order gives "ObjectList:Order", and types with
        /// the same short name in different namespaces share one format.
        /// </summary>
        private static String GetDefFormat(Type t)
        {
            return "ObjectList:" + t.Name;

        }
        /// <summary>
        /// 结果对象放入到剪贴板，应用Obj的类型作为格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool CopyToClipboard(Object obj)
        {
            // obj must not be null, since its runtime type picks the format.
            return CopyToClipboard(obj, GetDefFormat(obj.GetType()));
        }
        public static bool WriteToClipboard(this RaldaZa.Framework.Core.QObject obj)
        {
            return CopyToClipboard(obj);
        }
        /// <summary>
        /// 结果对象放入到剪贴板，使用指定的格式
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="fmt"></param>
        /// <returns></returns>
        public static bool CopyToClipboard(Object obj, String fmt)
        {
            // Disposing ldata only calls GC.SuppressFinalize, so the container is still usable by
            // the DataObject after the using block ends.
            using (QClipboardData ldata = new QClipboardData())
            {
                ObjectState.BeginSerializer();
                try
                {
                    ldata.DataType = obj.GetType();
                    {
                        ldata.Items.Add(obj);
                        DataObject dataObject = new DataObject();
                        // autoConvert is false, so the data is offered only under fmt and not
                        // converted to other formats.
                        dataObject.SetData(fmt, false, ldata);
                        Clipboard.Clear();
                        // With copy set to false, the data is not kept on the clipboard after the
                        // application exits.
                        Clipboard.SetDataObject(dataObject, /*copy*/false);
                        // This path returns true whenever no exception is thrown; a single object
                        // is never treated as empty.
                        return true;
                    }
                }
                finally
                {

                    ObjectState.EndSerializer();
                }

            }



        }
        /// <summary>
        /// 将列表对象放入到剪贴板, 应用List{T}的类型作为格式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool CopyListToClipboard<T>(IEnumerable<T> list)
        {
            // The format comes from the declared element type T, not from the runtime types of the
            // items.
            return CopyListToClipboard(list, typeof(T));
        }
        /// <summary>
        /// 将列表对象放入到剪贴板, 应用指定类型的默认格式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool CopyListToClipboard<T>(IEnumerable<T> list, Type type)
        {
            return CopyListToClipboard(list, type, GetDefFormat(type));
        }
        /// <summary>
        /// 将列表对象放入到剪贴板, 使用指定的格式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="type"></param>
        /// <param name="fmt"></param>
        /// <returns></returns>
        public static bool CopyListToClipboard<T>(IEnumerable<T> list, Type type, String fmt)
        {
            using (QClipboardData ldata = new QClipboardData())
            {
                ObjectState.BeginSerializer();
                try
                {
                    // DataType records the type that was passed in, so HasClipboardFmt(Type,
                    // String) later compares against it rather than against each item.
                    ldata.DataType = type;
                    foreach (var obj in list)
                    {
                        ldata.Items.Add(obj);
                    }
                    // An empty list never reaches Clipboard.Clear, so the earlier clipboard
                    // contents stay and the method returns false.
                    if (ldata.Items.Count > 0)
                    {
                        DataObject dataObject = new DataObject();
                        dataObject.SetData(fmt, false, ldata);
                        Clipboard.Clear();
                        Clipboard.SetDataObject(dataObject, /*copy*/false);
                        return true;
                    }

                }
                finally
                {

                    ObjectState.EndSerializer();
                }

            }
            return false;
        }
        /// <summary>
        /// 判断剪贴板是否含有指定的格式
        /// </summary>
        /// <param name="fmt"></param>
        /// <returns></returns>
        public static bool HasClipboardFmt(String fmt)
        {
            return Clipboard.ContainsData(fmt);
        }
        /// <summary>
        /// 判断剪贴板是否含有某类型的默认格式
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool HasClipboardFmt(Type dataType)
        {
            return HasClipboardFmt(GetDefFormat(dataType));
        }
        /// <summary>
        /// 判断剪贴板是否含有类型的某个格式
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="fmt"></param>
        /// <returns></returns>
        public static bool HasClipboardFmt(Type dataType, String fmt)
        {
            // The format check is cheap, so it runs before the whole container is deserialized
            // just to read its DataType.
            if (HasClipboardFmt(fmt))
            {

                QClipboardData ldata = DoReadFromClipboardExt(fmt);
                if (ldata == null)
                {
                    return false;
                }
                if (ldata.DataType == dataType)
                    return true;

                // A stored subclass also matches; IsSubclassOf follows class inheritance only, so
                // an interface passed as dataType matches only by equality.
                return (ldata.DataType.IsSubclassOf(dataType));

            }
            return false;
        }
        private static QClipboardData DoReadFromClipboardExt(String fmt)
        {
            ObjectState.BeginDeSerializer();
            try
            {
                QClipboardData ldata = null;
                IDataObject dataObj = Clipboard.GetDataObject();
                if (dataObj != null && dataObj.GetDataPresent(fmt))
                {
                    // The as cast yields null when the data under fmt is not a QClipboardData, so
                    // callers treat foreign data the same as missing data.
                    ldata = dataObj.GetData(fmt) as QClipboardData;
                }
                return ldata;
            }
            finally
            {
                ObjectState.EndDeSerializer();
            }

        }
        public static IEnumerable DoReadFromClipboard(String fmt)
        {

            // Returning Items after the using block is fine, because Dispose leaves the list
            // intact.
            using (QClipboardData ldata = (QClipboardData)DoReadFromClipboardExt(fmt))
            {
                if (ldata != null && ldata.Items.Count > 0)
                {
                    return ldata.Items;
                }
            }
            // Both a missing container and an empty item list give null here, never an empty
            // sequence.
            return null;

        }
        /// <summary>
        /// 获取列表对象，格式="ObjectList:"+类型名称
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IEnumerable<T> ReadFromClipboardAs<T>() where T : class
        {
            return ReadFromClipboardAs<T>(GetDefFormat(typeof(T)));
        }
        /// <summary>
        /// 从剪贴板读取列表对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Fmt"></param>
        /// <returns></returns>
        public static IEnumerable<T> ReadFromClipboardAs<T>(String Fmt) where T : class
        {

            IEnumerable res = DoReadFromClipboard(Fmt);
            if (res != null)
                return System.Linq.Enumerable.OfType<T>(res);

            else
            {
                return null;
            }
        }
         /// <summary>
        /// 读取剪贴板对象, Type={type}
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <returns></returns>
        public static T ReadFromClipboard<T>(Type type) where T : class
        {
            return ReadFromClipboard<T>(type, GetDefFormat(type));
        }
        /// <summary>
        /// 读取剪贴板对象格式为特定的Fmt
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <param name="Fmt"></param>
        /// <returns></returns>
        public static T ReadFromClipboard<T>(Type type, String Fmt) where T : class
        {
            IEnumerable list = DoReadFromClipboard(Fmt);
            if (list != null)
            {
                foreach (var item in list)
                {
                    Type ldataType = item.GetType();
                    // The first item whose runtime type equals type or derives from it wins; later
                    // matches are ignored.
                    if (ldataType == type || ldataType.IsSubclassOf(type))
                    {
                        // The as cast gives null if the matching item is not also a T, even though
                        // it matched type.
                        return item as T;
                    }
                }

            }
            // For a class constraint default(T) is null, which is also what a missing format or an
            // empty list yields.
            return default(T);

        }
        /// <summary>
        /// 读取剪贴板对象, Type=T， 格式为Fmt
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Fmt"></param>
        /// <returns></returns>
        public static T ReadFromClipboard<T>(String Fmt) where T : class
        {
            return ReadFromClipboard<T>(typeof(T), Fmt);
        }
        /// <summary>
        /// 读取剪贴板对象, type=T, 格式为ObjectList:+类型的名称
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T ReadFromClipboard<T>() where T : class
        {
            return ReadFromClipboard<T>(typeof(T));
        }
        /// <summary>
        /// The clipboard serializes this container along with every object in Items, so stored
        /// items need to be serializable as well.
        /// </summary>
        [Serializable]
        public class QClipboardData : IDisposable
        {
            /// <summary>
            /// Set to the runtime type for a single object and to the given type for a list; it is
            /// what HasClipboardFmt(Type, String) tests.
            /// </summary>
            public Type DataType;
            public ArrayList Items;
            /// <summary>
            /// Perform application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
           
                GC.SuppressFinalize(this);
            }
            public QClipboardData()
            {
                // Items is created here so that Add works on a new container without a null check.
                this.Items = new ArrayList();
            }
        }
    }
}
