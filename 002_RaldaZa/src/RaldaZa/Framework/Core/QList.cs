/*
 * Specializes GList for QObject items: adding an item through the hooked paths makes this list the
 * item's owner and calls the item's own OnItemAdded, and a confirmed removal resets that owner to
 * null. The list has its own owner as well, and GetRoot2 climbs from that owner through QObject
 * parents to the top of the tree. Saving and loading go through XDocSerializer. ReadFrom wraps
 * loading with BeforeDeSerialize, which clears the list first, and AfterDeSerialize, which runs in
 * a finally block. The string helpers turn the serialized stream into UTF-8 text, optionally
 * Base64-encoded, and reverse that on reading.
 */
using System;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Serialization;
using System.IO;
using RaldaZa.Framework.Extension;
using System.Text;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// QObject的列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class QList<T> : GList<T>, IQList, IGetOwner, ISetOwner where T : QObject, new()
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public QList()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="capacity"></param>
        public QList(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// 添加元素事件
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnItemAdded(T item)
        {
            // The owner is set before item.OnItemAdded runs, so the item can already reach this
            // list from inside its own notification.
            item.SetOwner(this);
            item.OnItemAdded();
        }

        /// <summary>
        ///移除元素事件
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAfterItemRemoved(T item)
        {
            // Runs only after a removal has happened, so an item that was never found keeps its
            // owner.
            item.SetOwner(null);
        }

        //IOwner成员
        /// <summary>
        /// 所属父类
        /// </summary>
        private object owner;

        /// <summary>
        /// 设置其所属父类
        /// </summary>
        /// <param name="owner"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetOwner(object owner)
        {
            // This owner belongs to the list itself and is separate from the owner that
            // OnItemAdded gives each item.
            this.owner = owner;
        }

        /// <summary>
        /// 获取其所属父类
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetOwner()
        {
            return owner;
        }

        /// <summary>
        /// 将父类对象转换为TAsType格式
        /// </summary>
        /// <typeparam name="TAsType"></typeparam>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TAsType OwnerAs<TAsType>() where TAsType : class
        {
            // Gives null, not an exception, when there is no owner or the owner is of another
            // type.
            return this.owner as TAsType;
        }

        /// <summary>
        /// 将父类对象强行转换为QObject格式
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QObject OwnerAsQObject()
        {
            return this.OwnerAs<QObject>();
        }

        /// <summary>
        /// 获取其树结构的最顶部父类
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetRoot2()
        {
            // Begins at the list's own owner and follows ParentAsQObject until it returns null.
            // The result is null when that owner is not a QObject.
            QObject now = OwnerAsQObject();
            while (now != null)
            {
                QObject parent = now.ParentAsQObject();
                if (parent != null)
                {
                    now = parent;
                    continue;
                }
                break;
            }
            return now;
        }

        #region IQList 成员
        /// <summary>
        /// 按索引获取或设置其元素
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        QObject IQList.this[int index]
        {
            // The setter casts through object to T, so a QObject of another subtype throws
            // InvalidCastException; like the base indexer it runs no hooks.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (QObject)this[index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this[index] = (T)(object)value; }
        }

        /// <summary>
        /// 获取其数据类型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Type GetItemType()
        {
            return typeof(T);
        }
        #endregion

        #region 子接口封装



        /// <summary>
        /// 获取Leaf为1，及子节点不存在的情况下的Max（Ident）成员变量
        /// </summary>
        /// <param name="propname"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMaxIdent(string propname)
        {
            // Starting from 0 means an empty list, or one whose values are all zero or negative,
            // returns 0. For values 3, 7 and 5 the result is 7.
            int maxIdent = 0;
            foreach (T item in this)
            {
                // The property is read a second time when a larger value is found.
                if (item.GetPropertyValueAs<int>(propname, 0) > maxIdent)
                {
                    maxIdent = item.GetPropertyValueAs<int>(propname, 0);
                }
            }
            return maxIdent;
        }


        /// <summary>
        /// 将此对象序列化到流中
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SerializeToStream(System.IO.Stream stream)
        {
            using (XDocSerializer serializer = new XDocSerializer())
            {
                return serializer.SerializeToStream(this, stream, null);
            }
        }

        /// <summary>
        /// 将此对象序列化到流中
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SaveTo(Stream stream)
        {
            if (stream == null)
            {
                // A null stream raises a plain Exception rather than ArgumentNullException.
                throw new Exception("指定的流对象无效");
            }
            return SerializeToStream(stream);
        }


        /// <summary>
        /// 序列化为字符串
        /// </summary>
        /// <param name="isBase64"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string WriteToString(bool isBase64 = false)
        {
            string str;
            using (MemoryStream stream = new MemoryStream())
            {
                // The bool from SaveTo is not checked, so a failed save still turns whatever bytes
                // were written into the returned string.
                this.SaveTo(stream);
                // The bytes are decoded as UTF-8, and ReadFromString encodes the text the same way
                // when reading it back.
                str = System.Text.Encoding.UTF8.GetString(stream.ToArray());
                if (isBase64)
                {
                    str = str.ToBase64Str();
                }
                return str;
            }
        }

        /// <summary>
        /// 从流中反序列化
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DeserializeFromStream(System.IO.Stream stream)
        {
            using (XDocSerializer serializer = new XDocSerializer())
            {
                // Deserializes into this existing instance rather than creating a new list, so
                // items are added to the list that BeforeDeSerialize just cleared.
                serializer.Deserialize(stream, (object)this);
                return true;
            }
        }

        /// <summary>
        /// 从流stream中导出列表数据，其提供了前置与后置钩子函数
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ReadFrom(Stream stream)
        {
            bool block = false;
            // Runs before the try block, so the list is cleared even when the stream turns out to
            // be empty.
            this.BeforeDeSerialize();
            try
            {
                // Reading Length requires a seekable stream; an empty stream returns false and
                // leaves the list empty.
                if (stream.Length > 0)
                {
                    block = this.DeserializeFromStream(stream);
                }
                return block;
            }
            finally
            {
                // In the finally block, so the after-hook also runs when deserialization throws.
                this.AfterDeSerialize();
            }
        }


        /// <summary>
        /// 触发事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void BeforeDeSerialize()
        {
            this.Clear();
        }

        /// <summary>
        /// 反序列化后触发
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AfterDeSerialize()
        {
        }

        /// <summary>
        /// 将列表从字符串中解析出来
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isBase64"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadFromString(string str, bool isBase64 = false)
        {
            if (isBase64)
            {
                // Base64 decoding must undo the encoding done in WriteToString before the text is
                // turned back into bytes.
                str = str.FromBase64Str();
            }
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            {
                stream.Position = 0;
                return this.ReadFrom(stream);
            }
        }

        /// <summary>
        /// 工具  反序列化
        /// </summary>
        /// <param name="str"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object CrateFromString(string str, Type t)
        {
            // The assembly of t is registered before deserializing, so the serializer can resolve
            // that type while reading the text.
            XDocSerializer.RegisterAssembly(t);
            using (XDocSerializer serializer = new XDocSerializer())
            {
                // Returns a new object built from the text alone; this does not load into, or
                // need, any existing list.
                return serializer.Deserialize(str);
            }
        }

        #endregion

    }
}
