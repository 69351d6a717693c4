/*
 * Base class for tree nodes that can look up, copy and save themselves. Each node keeps one owner
 * reference, which is either its parent node or an IQList that holds it; GetParent skips the list
 * level, and the climbing helpers build on GetParent. Reflection reads and writes public
 * properties by name, and also walks writable properties to reattach owners down the whole tree.
 * Saving writes plain XDocSerializer XML or a compressed package through QPackageUtils, with
 * WriteToAddtch and ReadFromAddtch as the package callbacks; a footer carrying header and crypt
 * info is optional. Reading always calls BeforeDeSerialize first and AfterDeSerialize last, and it
 * checks crypt info through OnCheckOpenPwd before any content is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Serialization;
using System.Reflection;
using RaldaZa.Framework.Core.Utils;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// Marked serializable so that DeepClone can copy the object with BinaryFormatter; every type
    /// reachable from the object's fields must also be serializable, or the copy throws.
    /// </summary>
    [Serializable]
    public class QObject : ISetOwner, IGetOwner,ICloneable
    {
        /// <summary>
        /// Holds either the parent object or the IQList that contains this node. It is excluded
        /// from binary serialization, so a DeepClone copy starts with no owner until SetOwner or
        /// ReSetOwner runs.
        /// </summary>
        [NonSerialized]
        object _owner;

        /// <summary>
        /// Shared by every instance and read by the default OnCheckOpenPwd; while it is null, any
        /// stream that carries non-empty crypt info is refused.
        /// </summary>
        [NonSerialized]
        static public Func<IRcCryptInfo, bool> CheckOpenPwdHandler;

        public QObject()
        {
            //从构造函数里出来的事件，由于一些初使化数据还没有进行，导致调用的一些功能反会出错
            //也就是说，从构造函数的事件不一定是完成的，所以要剥离对外的触发事件。
        }

        #region  TreeList

        /// <summary>
        /// 列表添加了新元素，
        /// </summary>
        public virtual void OnItemAdded()
        {
        }

        /// <summary>
        /// 列表删除了本元素
        /// </summary>
        public virtual void OnItemRemoved()
        {

        }

        #endregion

        #region  Serialization


        /// <summary>
        /// 判断本对象是否正在进行序列化或反序列化操作。
        /// </summary>
        /// <returns></returns>
        //构造后的本类初始化：基类构造已挂好所有者，无需另做
        public static void 初始化本类(object obj)
        {
        }

        /// <summary>
        /// Reports the global ObjectState phase, not the state of this instance; DeepClone sets
        /// both phases around its BinaryFormatter calls.
        /// </summary>
        public static bool IsSerializeringOrDeSerializering()
        {
            return ObjectState.Serializering() || ObjectState.DeSerializering();
        }

        #endregion

        /// <summary>
        /// Returns the raw owner, which may be the containing list; use GetParent to skip past the
        /// list.
        /// </summary>
        public object GetOwner()
        {
            return _owner;
        }

        /// <summary>
        /// 取得根节点
        /// </summary>
        /// <returns></returns>
        public object GetRoot2()
        {
            // Starts at the parent rather than at this object, so a node with no QObject parent
            // returns null and not itself. Example: for A, list, B, list, C, the call C.GetRoot2()
            // climbs to B and then to A, and returns A.
            QObject preparon = ParentAsQObject();

            // The climb stops at the first parent that is not a QObject, so "root" here means the
            // topmost QObject in an unbroken chain.
            for (QObject i = preparon; i != null; i = (QObject)i.ParentAsQObject())
            {
                preparon = i;
            }

            return preparon;
        }

        /// <summary>
        /// 取得本对象的是树的级数
        /// 
        /// 注意的是，
        /// 这个看似非常浪费
        /// 但是如果缓存数，会导致树型数据无穷的麻烦
        /// 所以，个人认为是最简单最有效且无副作用的方法了
        /// </summary>
        /// <returns></returns>
        public int Depth()
        {
            // Counts QObject ancestors, so a root returns 0; in the chain A, list, B, list, C,
            // node C returns 2 because lists are skipped. The count is recomputed by walking the
            // chain on every call.
            int i = 0;
            for (QObject perpaent = this.ParentAsQObject(); perpaent != null ; perpaent = (QObject)perpaent.ParentAsQObject())
            {
                i++;
            }
            return i;
        }

        /// <summary>
        /// Produces the names from the root down to this node. Example: names "Root", "Sub" and
        /// "Leaf" give "Root\Sub\Leaf" with the default separator.
        /// </summary>
        public string ObjPath(string spliter = "\\")
        {
            var pre = this;

            var sSettings = new List<string>();

            while (pre != null)
            {
                // Inserting at index 0 while climbing puts the ancestors first; a node whose
                // GetName is empty still adds an empty segment between separators.
                sSettings.Insert(0, pre.GetName());

                pre = (QObject)pre.ParentAsQObject();

                if (pre == null)
                {
                    break;
                }
            }

            return string.Join(spliter, sSettings);
        }

        /// <summary>
        /// 这里如果值出错，会返回空字符串
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetPropertyValueAsString(string name)
        {
            // A missing property, a getter that throws and a null value all end up as the same
            // empty string.
            object temp = GetPropertyValue(name);
            if (temp != null)
            {
                return temp.ToString();
            }
            return string.Empty;
        }

        public TValue GetPropertyValueAs<TValue>(string name, TValue defValue = default(TValue))
        {
            TValue newValue;
            // The default is returned only when the cast fails. For a reference-type TValue, a
            // missing property casts null without failing, so the result is null and not defValue;
            // for a non-nullable value type, unboxing null throws, and defValue is used.
            if(!GetPropertyValueAs(name, out newValue))
            {
                newValue = defValue;
            }
            return newValue;
        }

        public bool GetPropertyValueAs<TValue>(string name, out TValue newvalue)
        {
            try
            {
                var oldvalue = GetPropertyValue(name);
                // This is a plain cast, not a conversion: a boxed int read as long throws
                // InvalidCastException and yields false.
                newvalue =(TValue)oldvalue;
                return true;
            }
            catch
            {
                newvalue = default(TValue);
                return false;
            }
        }

        /// <summary>
        /// 取得非贮存的额外的属性值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual object GetExtPropValue(string name)
        {
            // The non-ref overload only unwraps the result of the ref overload, so subclasses that
            // supply computed "extra" values need to override the ref version only.
            object temp = null;
            if(!GetExtPropValue(name, ref temp))
            {
                return null;
            }
            return temp;
        }

        /// <summary>
        /// 取得非贮存的额外的属性值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual bool GetExtPropValue(string name, ref object value)
        {
            // The default treats extra properties as ordinary public properties read through
            // reflection.
            return GetPropertyValue(name, ref value);
        }


        public TValue GetExtPropValueAs<TValue>(string name)
        {
            // A null or missing value gives default(TValue); a non-null value of the wrong type
            // makes the cast below throw InvalidCastException to the caller.
            var ret = GetExtPropValue(name);
            if (ret == null)
            {
                TValue defvalue = default(TValue);
                return defvalue;
            }
            return (TValue)ret;
        }

        /// <summary>
        /// 取得属性的值
        /// 注意，这取得的是属性，而不是子元素
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public object GetPropertyValue(string name)
        {
            object temp = null ;

            if (!GetPropertyValue(name, ref temp))
            {
                return null;
            }

            return temp;
        }

        /// <summary>
        /// 取得属性值
        /// 注意，这取得的是属性，而不是子元素
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        public bool GetPropertyValue(string name, ref object ret)
        {
            // Only public properties, matched case-sensitively by Type.GetProperty, are found, and
            // fields are never read. GetProperty runs outside the try, so an
            // AmbiguousMatchException for same-named properties reaches the caller.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            PropertyInfo pInfo = this.GetType().GetProperty(name);
            try
            {
                //2010-5-28 日，当遇到已属性方递归返回值时，会产生异常
                if (pInfo != null && pInfo.CanRead)
                {
                    // Exceptions thrown by the getter, and the argument-count error raised by an
                    // indexed property read with no index, are both reported as false.
                    ret = pInfo.GetValue(this, null);
                    return true;
                }
            }
            catch (Exception)
            {
                ////产生异常，返回false
                return false;
            }

            return false;
        }

        /// <summary>
        /// Checks only that a readable public property exists; unlike GetPropertyValue it never
        /// runs the getter.
        /// </summary>
        public bool HasProperty(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            PropertyInfo pInfo = this.GetType().GetProperty(name);
            try
            {
                if (pInfo != null && pInfo.CanRead)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                //产生异常，返回false
                return false;
            }
            return false;
        }

        /// <summary>
        /// 设置非贮存额外的属性值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool SetExPropValue(string name, object value)
        {
            // The default stores extra properties as ordinary public properties; subclasses
            // override this to keep them somewhere else.
            return SetPropertyValue(name, value);
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetPropertyValue(string name, object value)
        {
            // Returns false without throwing for an empty name, a missing or read-only property,
            // and any conversion or setter failure.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            PropertyInfo pInfo = this.GetType().GetProperty(name);
            object convertvalue;
            if (pInfo != null && pInfo.CanWrite)
            {
                try
                {

                    // A string bound for a value-type property is converted first. Example: "12"
                    // into an int property stores 12, while "abc" throws FormatException inside
                    // the try and returns false.
                    if (pInfo.PropertyType.IsValueType && value is string)
                    {
                        if (string.IsNullOrEmpty((string)value))
                        {
                            // An empty string stores a boxed int 0 instead of going through
                            // Convert.ChangeType.
                            convertvalue = 0;
                        }
                        else
                        {
                            convertvalue = Convert.ChangeType(value, pInfo.PropertyType);
                        }

                        pInfo.SetValue(this, convertvalue, null);
                    }
                    else
                    {
                        // Other values are passed as they are, with no conversion; a type mismatch
                        // makes SetValue throw, which is caught and reported as false.
                        pInfo.SetValue(this, value, null);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        

        /// <summary>
        /// 根据列表提供的索引计算最大值
        /// </summary>
        /// <returns></returns>
        public int GenerateThisOwnerListMaxIdent(string propname)
        {
            // Delegates to the containing list and returns 0 when the owner is not an IQList, for
            // example when the node sits directly in a property.
            IQList ownerlist = OwnerAsList();
            if(ownerlist!=null)
            {
                return ownerlist.GetMaxIdent(propname);
            }

            return 0;
        }

        /// <summary>
        /// 所有者转成列表 
        /// </summary>
        /// <returns></returns>
        public IQList OwnerAsList()
        {
            // Null when the owner is a parent object or absent rather than a list.
            return OwnerAs<IQList>();
        }
        /// <summary>
        /// 父节点转成qobject
        /// </summary>
        /// <returns></returns>
        public QObject ParentAsQObject()
        {
            // Null when there is no parent or when the parent is not a QObject; the climbing loops
            // in this class stop at that point.
            return ParentAs<QObject>();
        }

        /// <summary>
        /// 父节点转成指定类型
        /// </summary>
        /// <typeparam name="TAsType"></typeparam>
        /// <returns></returns>
        public TAsType ParentAs<TAsType>()
            where TAsType : class
        {
            // GetParent already skips a list owner, so this yields the logical parent node; a
            // parent of another type gives null.
            return GetParent() as TAsType;
        }

        public TAsType Root2As<TAsType>()
            where TAsType : class
        {
            // Null both when there is no root and when the root is not TAsType.
            return GetRoot2() as TAsType;
        }

        /// <summary>
        /// 当前所属父节点转成指定类型
        /// </summary>
        /// <typeparam name="TAsType"></typeparam>
        /// <returns></returns>
        public TAsType OwnerAs<TAsType>()
        {
            // Has no class constraint, so TAsType may be an interface such as IQList; on a
            // mismatch it returns the type's default value.
            if (_owner is TAsType)
            {
                return ((TAsType)_owner);
            }
            return default(TAsType);
        }

        /// <summary>
        /// 取得本元素的父对象
        /// </summary>
        /// <returns></returns>
        public object GetParent()
        {
            // Skips exactly one list level: a node held in a list reports the list's owner, while
            // a node held directly reports its owner unchanged.
            if (this._owner != null)
            {
                if (this._owner is IQList)
                {
                    return (this._owner as IQList).GetOwner();
                }
                return this._owner;
            }
            return null;
        }


        /// <summary>
        /// 选择式的查找本元素的上级类节点
        /// 有此方法是因为
        /// 在树结构中，我们经常性地要查找到某个父类的指定条件的对象
        /// isself=true,为查找是否满足本节点
        /// </summary>
        /// <typeparam name="TDest"></typeparam>
        /// <param name="isSelf"></param>
        /// <returns>没有找到，返回为空，否则，有返回</returns>
        public TDest ReversalParent<TDest>(bool isSelf)
            where TDest : QObject
        {
            // Uses an always-true predicate, so it returns the nearest node of type TDest,
            // counting this node only when isSelf is set.
            return ReversalParent<QObject, TDest>(isSelf, (p) => { return true; });
        }

        /// <summary>
        /// 选择式的查找本元素的上级类节点,
        /// 可以按指定查找类型进行查找，且找到是执行action
        /// 这里必须是action，而不func，因为action是传引用的，对于值类型，要修改这里的TDest对象的值
        /// 就这么做
        /// </summary>
        /// <typeparam name="TParent"></typeparam>
        /// <param name="isSelf"></param>
        /// <param name="action"></param>
        public void ReversalParent<TParent>(bool isSelf, Action<TParent> action)
            where TParent : QObject
        {
            // Climbs and filters by the same type, so the walk ends at the first ancestor that is
            // not a TParent.
            ReversalParent<TParent, TParent>(isSelf, action);

        }

        /// <summary>
        /// 选择式的查找本元素的上级类节点,
        /// 可以按指定查找类型进行查找，且找到是执行action
        /// 这里必须是action，而不func，因为action是传引用的，对于值类型，要修改这里的TDest对象的值
        /// 就这么做
        /// </summary>
        /// <typeparam name="TParent"></typeparam>
        /// <typeparam name="TDest"></typeparam>
        /// <param name="isSelf"></param>
        /// <param name="action"></param>
        public void ReversalParent<TParent, TDest>(bool isSelf, Action<TDest> action)
             where TParent : QObject
            where TDest : QObject
        {
            // TParent controls the climbing and TDest the filtering. The action runs for every
            // match up the chain, nearest first, and the loop does not stop at the first one.
            // Example: with TParent as QObject and nodes C, B and A all TDest, the action runs for
            // C (when isSelf is set), then B, then A.
            for (QObject temp = isSelf ? this : this.ParentAs<TParent>(); temp != null; temp = temp.ParentAs<TParent>())
            {
                if (temp is TDest)
                {
                    action(temp as TDest);
                }
            }

        }
        /// <summary>
        /// 选择式的查找本元素的上级类节点
        /// </summary>
        /// <typeparam name="TDest"></typeparam>
        /// <param name="isSelf"></param>
        /// <param name="func"></param>
        public TDest ReversalParent<TDest>(bool isSelf, Func<TDest, bool> func)
            where TDest : QObject
        {
            return ReversalParent<QObject, TDest>(isSelf, func);
        }

        public TDest ReversalParent<TParent, TDest>(bool isSelf, Func<TDest, bool> func)
            where TParent : QObject
            where TDest : QObject
        {
            // Returns the first node, nearest first, that is a TDest and passes func; func is
            // never called for nodes of other types.
            for (QObject temp = isSelf ? this : this.ParentAs<TParent>(); temp != null; temp = temp.ParentAs<TParent>())
            {
                if (temp is TDest && func(temp as TDest))
                {
                    return temp as TDest;
                }
            }
            return default(TDest);
        }

        /// <summary>
        /// 在选择父节点中，如满足条件就退出。
        /// </summary>
        /// <typeparam name="TDest"></typeparam>
        /// <typeparam name="TBreak"></typeparam>
        /// <param name="isSelf"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public TDest ReversalParentAndBreak<TDest, TBreak>(bool isSelf, Func<TBreak, bool> func)
            where TDest : QObject
            where TBreak : QObject
        {
             // Climbing uses ParentAs<TDest>, so every node after the start is a TDest. The loop
             // therefore ends on the start node or its first parent: it returns null if func is
             // true there, and otherwise returns that node.
             for (QObject temp = isSelf ? this : this.ParentAs<TDest>(); temp != null; temp = temp.ParentAs<TDest>())
            {
                // func receives null when the node is not a TBreak and must accept null. The break
                // test runs before the type test, so a node that is both a match and a break
                // yields null.
                if(func(temp as TBreak))
                {
                    return default(TDest);
                }
                if (temp is TDest)
                {
                    return temp as TDest;
                }
            }
            return default(TDest);
        }

        /// <summary>
        /// 反射查找所有者
        /// </summary>
        /// <typeparam name="TDest"></typeparam>
        /// <param name="isSelf"></param>
        /// <param name="func"></param>
        public void ReversalOwner<TDest>(bool isSelf, Action<TDest> func)
        {
            // Walks the raw owner chain, so lists are visited as well as nodes. The action runs
            // for each TDest, and the walk ends at the first object that does not implement
            // IGetOwner, after that object has been checked.
            for (object temp = isSelf ? this : GetOwner(); temp != null; temp = (temp as IGetOwner).GetOwner())
            {
                if (temp is TDest)
                {
                    func((TDest)temp);
                }

                if (!(temp is IGetOwner))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 取得本类型的描述，默认为为空，表示不被资源管理
        /// </summary>
        /// <returns></returns>
        public virtual string GetName()
        {
            // An empty name is a valid result; ObjPath then adds empty segments.
            return "";
        }




        /// <summary>
        /// 通过本对象的父会子会变化了的属性来设置本自身
        /// </summary>
        public virtual void ReSetOwner()
        {
            // Rewires owners from this object downward. It is needed after DeepClone or any
            // deserialization that leaves _owner unset, because GetParent and the climbing helpers
            // read only that field.
            InternalSetOwner(this, this.GetType());
        }

        /// <summary>
        /// 通过本对象的父会子会变化了的属性来设置本自身
        /// </summary>
        public virtual void ReSetOwnerNull()
        {
            // Walks the same properties as ReSetOwner but clears the owners of the nested nodes
            // and list items.
            InternalSetOwnerNull(this, this.GetType());
        }
        #region 自身编辑

        /// <summary>
        /// 删除自身
        /// </summary>
        public int RemoveThis()
        {
            //删除自身
            //所有者不是列表时，不做处理，返回-1
            IQList perpart = this.OwnerAsList();
            // Only list members can remove themselves; a node held directly in a property returns
            // -1 and stays attached.
            if (perpart == null)
            {
                return -1;
            }

            // BeforeDelete runs while the node is still in the list and still owned, so overrides
            // can still reach the parent. The owner list must also implement IList, or the cast
            // that follows throws InvalidCastException.
            this.BeforeDelete();
            ((IList)perpart).Remove(this);
            // The owner is cleared after removal so that GetParent on the detached node returns
            // null. The result is 1 even if Remove did not find the node.
            this.SetOwner(null);

            return 1;
        }

        /// <summary>
        /// delete前的回调.
        /// </summary>
        public virtual void BeforeDelete()
        {
        }

        #endregion

        /// <summary>
        /// 这个方法确实挺头等的，不易理解掌握
        /// 似乎是对象的设置，其实是通过反射把它下面的所有数组的所有者全部挂上去
        /// 
        /// 这个方法远非表面上看那样简单，它是通过，然后不停地通过查找一个对象的属性，
        /// 然后通过属性的列表去把列表里的对象的属性通过这里的方法来实例化
        /// 也就是实现一列关系树进行绑定
        /// 要非常注意的是，
        /// 调用这个方法之反，一定要调用一下所有者的回调处置方法，来把这些置置的东西设置一下，因为通过这里的反射，我们只能设置数据列表的所有者
        /// 而不能怎么样 的进行回调了
        /// </summary>
        /// <param name="owner"></param>
        static void InternalSetOwner(object owner,Type type)
        {
            // Walks only public properties that have a setter; children reachable only through
            // read-only properties are not wired. A nested QObject gets the holder as owner and is
            // walked in turn. A list gets the holder as owner, and each of its items gets the list
            // as owner. The nested property graph must not loop back on itself, or the recursion
            // never ends.
            PropertyInfo[] pis = null;

            if (type == null)
            {
                return;
            }

            try
            {
                type.GetProperties();
            }
            catch (Exception)
            {
            }

            pis = type.GetProperties();

            for (int i = 0; i < pis.Length; i++)
            {
                PropertyInfo pi = pis[i];
                try
                {
                    if (pi.CanWrite)
                    {
                        object value = null;
                        try
                        {
                            // A getter that throws leaves value null, so that property is skipped
                            // rather than stopping the walk.
                            value = pi.GetValue(owner, null);
                        }
                        catch
                        {
                        }

                        if (value == null)
                        {
                            continue;
                        }

                        Type t = value.GetType();

                        // Boxed structs and strings are skipped, because neither can hold children
                        // with owners.
                        if (t.IsClass && !(value is string))
                        {
                            if (value is QObject)
                            {
                                ((value as QObject)).SetOwner(owner);
                                try
                                {
                                    InternalSetOwner(value as QObject, t);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else if (value is IQList)
                            {
                                (value as IQList).SetOwner(owner);

                                // Every list item is cast to QObject; an item of another type
                                // throws InvalidCastException, and the outer handler passes it to
                                // the caller.
                                for (int k = 0; k < (value as IQList).Count; k++)
                                {
                                    QObject curr = (QObject)(value as IQList)[k];
                                    curr.SetOwner(value);
                                    try
                                    {
                                        InternalSetOwner(curr, curr.GetType());
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Errors outside the inner try blocks, such as a failed item cast, are
                    // rethrown unchanged.
                    throw;
                }
            }
        }

        /// <summary>
        /// 把指定对象的指定类型的所有自相应的属性的所有者设置为空
        /// 由于调用这个方法特别消耗资源，所以，一定要慎用这个方法.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="type"></param>
        static void InternalSetOwnerNull(object owner,Type type)
        {
            // Unlike InternalSetOwner, this has no inner try blocks, so any exception from a
            // getter or from recursion propagates from the first point of failure.
            PropertyInfo[] pis = type.GetProperties();

            for (int i = 0; i < pis.Length; i++)
            {
                PropertyInfo pi = pis[i];
                try
                {
                    if (pi.CanWrite)
                    {
                        object value = pi.GetValue(owner, null);

                        if (value == null)
                        {
                            continue;
                        }

                        Type t = value.GetType();

                        if (!t.IsClass)
                        {
                            continue;
                        }

                        if (value is string)
                        {
                             continue;
                        }

                        // Each nested node's owner is cleared before its own children are walked.
                        if (value is QObject)
                        {
                            ((value as QObject)).SetOwner(null);
                            InternalSetOwnerNull(value, t);
                        }
                        else if (value is IQList)
                        {
                            (value as IQList).SetOwner(owner);

                            // Every item owned by a list loses its owner and is walked
                            // recursively; items must be QObjects, as in InternalSetOwner.
                            for (int k = 0; k < (value as IQList).Count; k++)
                            {
                                QObject curr = (QObject)((value as IQList))[k];
                                curr.SetOwner(null);
                                InternalSetOwnerNull(curr, curr.GetType());
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw ;
                }
            }
        }

        /// <summary>
        /// Virtual, so an override runs for every owner change made by the reflection walks, by
        /// RemoveThis and by callers.
        /// </summary>
        public virtual void SetOwner(object owner)
        {
            _owner = owner;
        }

        #region ICloneable Members
        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns></returns>
        public object DeepClone()
        {
            // Makes a full binary round trip through an in-memory stream. The result is a separate
            // object graph whose owner references are null, because _owner is not serialized.
            using (Stream stream = new MemoryTributary())
            {
                IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The global ObjectState flags bracket each phase, and the finally blocks reset
                // them even when serialization throws, so IsSerializeringOrDeSerializering never
                // stays stuck.
                ObjectState.BeginSerializer();
                try
                {
                    formatter.Serialize(stream, this);
                }
                finally
                {
                    ObjectState.EndSerializer();
                }
                // The stream has to be rewound after writing, or Deserialize would start at the
                // end of the data.
                stream.Seek(0, SeekOrigin.Begin);
                ObjectState.BeginDeSerializer();
                try
                {
                    return formatter.Deserialize(stream);
                }
                finally
                {
                    ObjectState.EndDeSerializer();
                }
            }
        }
        
        /// <summary>
        /// 形式复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The ICloneable contract is met by the full deep copy, so the result is a new object
            // graph and not a shallow copy.
            return DeepClone();
        }
        #endregion

        #region 字符串序列化

        /// <summary>
        /// Produces plain XDocSerializer XML decoded as UTF-8, with no package, compression or
        /// footer. With isBase64 set, the text also passes through ToBase64Str, which
        /// ReadFromString reverses with the same flag.
        /// </summary>
        public string WriteToString(bool isBase64 = false)
        {
            string strRet;
            using (var stream = new MemoryStream())
            {
                InternalSaveTo(stream);
                strRet = Encoding.UTF8.GetString(stream.ToArray());
                if (isBase64)
                {
                    strRet = strRet.ToBase64Str();
                }
            }
            return strRet;
        }

        /// <summary>
        /// 对象传出来必须初始化完整
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isBase64"></param>
        /// <returns></returns>
        public bool ReadFromString(string str, bool isBase64 = false)
        {
            // isBase64 must match the flag used in WriteToString, or the XML parse gets the wrong
            // text.
            if (isBase64)
            {
                str = str.FromBase64Str();
            }

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            {
                stream.Position = 0;
                // Deserializes into this existing instance without calling BeforeDeSerialize or
                // AfterDeSerialize, unlike ReadFrom(Stream).
                return InternalReadFrom(stream);
            }
        }

        /// <summary>
        /// 字符串快速创建函数。这样效率极差？
        /// 这是可行的，能够从stream中创建数据完整的。
        /// 采用是一样的方法?
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stream"></param>
        /// <returns></returns>
        static public T FromStream<T>(Stream stream)
            where T : QObject, new()
        {
            // Builds a fresh T and loads it through ReadFrom(Stream). A false result gives null,
            // while an exception thrown during reading still reaches the caller.
            T ret = new T();
            if(ret.ReadFrom(stream))
            {
                return ret;
            }
            return default(T);
        }

        static public T FromStream<T>(Stream stream, string prefix)
            where T : QObject, new()
        {
            // Same as the one-argument overload, except that the prefix is handed on to the
            // package reader.
            T ret = new T();
            if (ret.ReadFrom(stream, prefix))
            {
                return ret;
            }
            return default(T);
        }

        /// <summary>
        /// 复制自身
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T Clone2<T>()
            where T : QObject, new()
        {
            // Copies through the compressed package format and XDocSerializer instead of
            // BinaryFormatter, so what survives depends on what the XML serializer writes. The
            // copy is read as a new T.
            using (var ms = new MemoryTributary())
            {
                SaveToStream(ms, new QObjSaveOption { Compress = true, HeadInfo = true });
                // The stream is rewound so that FromStream reads from the start of the package.
                ms.Position = 0;
                return FromStream<T>(ms);
            }
        }

        /// <summary>
        /// 存储时，在数据头中带上类型信息
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="option"></param>
        public void SaveToStream(Stream stream, QObjSaveOption option = null)
        {
            SaveTo(stream, option);
        }

        /// <summary>
        /// Registers the assembly of t before deserializing so that the serializer can resolve the
        /// type named in the text; the result is a new object whose type comes from the string.
        /// </summary>
        static public object CrateFromString(string str, Type t)
        {
            //保证对象类型在序列化之前庋
            XDocSerializer.RegisterAssembly(t);

            XDocSerializer xerializer = new XDocSerializer();

            try
            {
                return xerializer.Deserialize(str);
            }
            finally
            {
                if (xerializer != null)
                {
                    xerializer.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// xml文件读版本读写支持反两个文件格式
        /// 当用文件名，则文件是以经过压缩的方式操作，
        /// 直接使用流，是默认用压缩方式还会，但可以指定用纯xml格式操作
        /// 就可以了
        /// 加载文件,你外的封装
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public virtual bool ReadFrom(string file)
        {
            // A missing file returns false instead of throwing. FileShare.ReadWrite lets the file
            // be read while another process still has it open for writing.
            if (File.Exists(file))
            {
                using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return this.ReadFrom(stream);
                }
            }
            return false;
        }

        /// <summary>
        /// 在实际读取节点前，给予的一个回调方法
        /// </summary>
        protected virtual void InternalBeforeRead()
        {

        }


        /// <summary>
        /// 反序列化到对象，从此可以发现，
        /// 直接序列化到对象已经效率不错，
        /// 但出于包的继续压缩以利于打到包里，我们使再此对结果包进行了压缩
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        protected bool InternalReadFrom(Stream stream)
        {
            // Runs the InternalBeforeRead hook and then fills this object from the stream. It
            // returns true unless deserialization throws, in which case the exception reaches the
            // caller after the serializer is disposed.
            XDocSerializer xDocSerilizer = new XDocSerializer();
            try
            {
                InternalBeforeRead();
                xDocSerilizer.Deserialize(stream, this);
                return true;
            }
            finally 
            {
                if (xDocSerilizer != null)
                {
                    xDocSerilizer.Dispose();
                }
            }
        }

        /// <summary>
        /// 当装入数据后的解密的回调方法.
        /// 解密时，密钥是绑定于本对像的
        /// </summary>
        /// <param name="crypt"></param>
        /// <returns></returns>
        public virtual bool OnCheckOpenPwd(IRcCryptInfo crypt)
        {
            // The default passes the decision to the static handler, so every instance shares one
            // check unless a subclass overrides it.
            return CheckOpenPwdHandler != null && CheckOpenPwdHandler(crypt);
        }

        /// <summary>
        /// 包格式读写支持读写支持有密文模式的数据，如果撘失败返回为false
        /// 加载文件
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public virtual bool ReadFrom(Stream stream)
        {
            // The order is: clear state through BeforeDeSerialize, return false for an empty
            // stream, check any crypt info, and then choose the package, GZip or plain XML path.
            // stream.Length requires a seekable stream; a stream that cannot seek throws
            // NotSupportedException.
            bool ret = false;
            Stream tStream = null;
            bool retstatus = false;
            //先做一些默认值设置，
            //然后让子类自已相解析
            this.BeforeDeSerialize();

            try
            {
                if (stream.Length != 0)
                {
                    IRcCryptInfo crypt = stream.GetCryptInfo();
                    if (crypt != null && !crypt.IsEmpty())
                    {
                        // A rejected key returns from inside the try, so AfterDeSerialize still
                        // runs, but the object has already been cleared by BeforeDeSerialize and
                        // stays empty.
                        if (!this.OnCheckOpenPwd(crypt))
                        {
                            retstatus = false;
                            return false;
                        }
                    }
                    if (stream.IsPackFile())
                    {
                        QPackageUtils.OpenPackFile(stream, ReadFromAddtch, "");
                        // For packages, success only means that OpenPackFile returned without
                        // throwing; the entries are read through the ReadFromAddtch callback.
                        retstatus = true;
                    }
                    else
                    {
                        if (stream.IsGZipFile())
                        {
                            tStream = stream.Decompress();
                        }
                        else
                        {
                            tStream = stream;
                        }
                        // If decompression yields null, ret stays false and nothing is read.
                        if (tStream != null)
                        {
                            ret = InternalReadFrom(tStream);
                        }
                        retstatus = ret;
                    }
                }
                else
                {
                    retstatus = ret;
                }
            }
            finally
            {
                // Runs on every path, including an empty stream, a rejected key and an exception,
                // so overrides must handle a partly filled object.
                this.AfterDeSerialize();
            }

            return retstatus;
        }

        /// <summary>
        /// 读取包的话中的扩展内容
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public virtual bool ReadFrom(Stream stream, String prefix)
        {
            // Follows the same flow as ReadFrom(Stream); the only difference is that prefix is
            // passed to OpenPackFile instead of an empty string.
            bool ret = false;
            Stream tStream = null;

            this.BeforeDeSerialize();

            bool retStatus = false;
            try
            {
                if (stream.Length != 0)
                {
                    IRcCryptInfo crypt = stream.GetCryptInfo();
                    if (crypt != null && !crypt.IsEmpty())
                    {
                        if (!this.OnCheckOpenPwd(crypt))
                        {
                            retStatus = false;
                            return false;
                        }
                    }
                    if (stream.IsPackFile())
                    {
                        QPackageUtils.OpenPackFile(stream, ReadFromAddtch, prefix);
                        retStatus = true;
                    }
                    else
                    {
                        if (stream.IsGZipFile())
                        {
                            tStream = stream.Decompress();
                        }
                        else
                        {
                            tStream = stream;
                        }
                        if (tStream != null)
                        {
                            ret = InternalReadFrom(tStream);
                        }
                        retStatus = ret;
                    }
                }
                else
                {
                    // An empty stream leaves ret false, so the method returns false after the
                    // object has been cleared.
                    retStatus = ret;
                }
            }
            finally
            {
                this.AfterDeSerialize();
            }
            return retStatus;
        }

        #region 读加载帮助方法
        /// <summary>
        /// 帮助的加载主方法，逻辑时可以直接重载，但如直接调用以实现一些数据的初使化，更省事。
        /// 读取过程调用相应的
        /// 默认的读取数节点是由DefaultMainReadFrom方法来实现的
        /// </summary>
        /// <param name="reader"></param>
        protected void DefaultReadMain(IPackReader reader)
        {
            // Takes the entry stream from the reader and deserializes it into this object; with no
            // entry, it returns and leaves the cleared state unchanged.
            Stream itrStream;

            //按规律存放的，所以，支持按固定顺序进行并发存储和读取
            itrStream = (Stream)reader.ExtractStream();
            if (itrStream == null)
            {
                return;
            }
            InternalReadFrom(itrStream);
        }

        /// <summary>
        /// 重载本方法以控制附件的写入主从关系。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="comment"></param>
        /// <param name="reader"></param>
        protected virtual void ReadFromAddtch(string name, string comment, IPackReader reader)
        {
            // This is the callback handed to OpenPackFile. The default ignores name and comment
            // and reads the entry into this object; subclasses override it to send different
            // entries to different targets.
            DefaultReadMain(reader);
        }

        /// <summary>
        /// 加上后缀名以区分不同版本的存储
        /// </summary>
        protected virtual void WriteToAddtch(IPackWriter writer)
        {
            //版本统一后为v3, 再保存时不再带上版本后缀名
            DefaultWriteMain(Marsbs3Rmfa.Marsbs3Rmfa(63700), Marsbs3Rmfa.Marsbs3Rmfa(63700), writer);
        }

        /// <summary>
        /// 创建临时文件的封套
        /// </summary>
        /// <returns></returns>
        static Stream CreateTempFileStream()
        {
            // Path.GetTempFileName creates an empty file, and FileMode.Create reopens it
            // truncated. The caller owns the stream, and disposing it does not delete the file.
            return new FileStream(Path.GetTempFileName(), FileMode.Create);
        }
        /// <summary>
        /// Serializes this object to memory first and writes one named entry only when that
        /// succeeds; rewinding is required, or the writer would copy nothing from the end of the
        /// stream.
        /// </summary>
        protected void DefaultWriteMain(string name, string comment, IPackWriter writer)
        {
            using (Stream stream = new MemoryTributary())
            {
                if (this.InternalSaveTo(stream))
                {
                    stream.Position = 0;
                    writer.Write(name, comment, stream, "");
                }
            }
        }
        #endregion
        /// <summary>
        /// 取得本对象的加密密钥信息
        /// </summary>
        /// <returns></returns>
        protected virtual IRcCryptInfo GetCryptInfo()
        {
            // Null by default, so the footer carries no key information unless a subclass supplies
            // it.
            return null;
        }

        private void InternalWriteVersionHeaderInfo(Stream stream)
        {
            // Objects that do not implement IGenerateQPackInfo get an empty header string; the
            // footer is appended to the same stream after the package content.
            var gpi = this as IGenerateQPackInfo;

            string version;

            if (gpi != null)
            {
                version = gpi.GetHeaderInfo();
            }
            else
            {
                version = "";
            }

            stream.AppendFooterInfo(version, GetCryptInfo());
        }

        /// <summary>
        /// XML序列化方法
        /// 返回生成功能
        /// protected 方法是为了
        /// 草夜的错误处置
        /// </summary>
        /// <param name="stream"></param>
        protected bool InternalSaveTo(Stream stream)
        {
            // Writes plain XML at the stream's current position; the serializer is disposed even
            // if writing throws.
            XDocSerializer xDocSerilizer = new XDocSerializer();
            try
            {
                return xDocSerilizer.SerializeToStream(this, stream, null);
            }
            finally
            {
                if (xDocSerilizer != null)
                {
                    xDocSerilizer.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存到流，QOObject是保存为复合文档，增加与一个版本的支持
        /// 如目录有存预览图等
        /// </summary>
        /// <param name="stream"></param>
        public virtual bool SaveTo(Stream stream, QObjSaveOption option = null)
        {
            // A null or non-compressing option gives plain XML, and HeadInfo is then ignored.
            // Example: Compress false with HeadInfo true writes XML with no footer, while Compress
            // true with HeadInfo true writes a package followed by the footer.
            bool ret = false;

            if (stream == null)
            {
                throw new Exception(Marsbs3Rmfa.Marsbs3Rmfa(63672));
            }

            bool headInfo = option != null && option.HeadInfo;

            if (option == null || !option.Compress)
            {
                ret = this.InternalSaveTo(stream);
                return ret;
            }

            // The package body comes from the WriteToAddtch callback, so subclasses that override
            // it control which entries are written.
            ret = QPackageUtils.SavePackFile(stream, WriteToAddtch);

            //写入版本号信息
            if (headInfo)
            {
                InternalWriteVersionHeaderInfo(stream);
            }
            return ret;
        }

        /// <summary>
        /// 在集合中使用，用与分写到不同的zip文件中，而原QObject类的存储是不加压的
        /// </summary>
        /// <param name="packFile"></param>
        /// <returns></returns>
        public virtual bool SaveTo(ZipPackWriter packFile)
        {
            // Adds this object's entries to a writer the caller already owns and creates no
            // package of its own; no footer is written, and the writer's lifetime belongs to the
            // caller.
            try
            {
                // Writer exceptions are swallowed and reported as false.
                this.WriteToAddtch(packFile);
                return true;
            }
            catch
            {

            }
            return false;
        }


        /// <summary>
        /// 保存到文件
        /// </summary>
        /// <param name="file"></param>
        public virtual bool SaveTo(string file, QObjSaveOption option = null)
        {
            string directoryName;

            // An empty name throws before anything touches the disk.
            if (string.IsNullOrEmpty(file))
            {
                throw new Exception(Marsbs3Rmfa.Marsbs3Rmfa(63712));
            }
            directoryName = Path.GetDirectoryName(file);
            // Missing folders are created first; a bare file name has no folder part, so creation
            // is skipped.
            if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            // FileMode.Create truncates an existing file, and FileShare.None keeps other processes
            // out until the write ends.
            using (var stream = new FileStream(file, FileMode.Create,FileAccess.Write,FileShare.None))
            {
                return SaveTo(stream, option);
            }
        }

        public virtual void AfterPaste()
        {
            // A pasted object arrives with stale or missing owners, so its subtree is rewired from
            // this node downward.
            this.ReSetOwner();
        }

        public virtual void BeforeDeSerialize()
        {
            // Clears fields and properties through ClearFieldAndPropsEx before any data is read,
            // so values missing from the stream do not keep older contents; an override that skips
            // the base call keeps the old values.
            this.ClearFieldAndPropsEx();
        }

        /// <summary>
        /// Empty hook; ReadFrom calls it from a finally block, so it also runs after failed or
        /// rejected reads.
        /// </summary>
        public virtual void AfterDeSerialize()
        {
        }

        #region 文件侧写


        /// <summary>
        /// 用指定的文件初使化
        /// 注意：在方法中有不可检视的错误产生
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool LoadFromFile(string filename, ProgressChangedEventHandler callback)
        {
            // Gives the same result as ReadFrom(file): false when the file does not exist, and
            // otherwise the outcome of the stream read.
            return ReadFrom(filename);
        }

        /// <summary>
        /// 保存报表文档，并支持进度显标
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public bool SaveToFile(string filename, QObjSaveOption option = null)
        {
            // Delegates to SaveTo(file, option), so a null option writes uncompressed XML.
            return SaveTo(filename, option);
        }

        #endregion
    }
}
