/*
 * Reflection helpers that classify types as simple, array, enumerable, collection, dictionary,
 * list or nullable, build display names, convert values, and call members by name. Framework types
 * are resolved from numeric tokens through TypeOf, and strings are looked up by id through Text.
 * Most predicates are thin wrappers that call a Try method and discard its out values. The class
 * keeps no state, so the methods can be called in any order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace BkDXaoQPJGs8qsrskOm
{
	internal static class TypeHelper
	{
		private static string Text(int id)
		{
			return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(id);
		}

		/// <summary>
		/// Turns a metadata token into a runtime handle and then into a Type, so every type
		/// comparison below depends on this lookup.
		/// </summary>
		private static Type TypeOf(int token)
		{
			return Type.GetTypeFromHandle(tVY4Fg5FqPtCj9eZRUY.aCm37v5lI6VuUWsh0fj.BwujMWq71VECj(token));
		}

		/// <summary>
		/// True for the five token-resolved types, for any primitive or enum, and recursively for a
		/// nullable wrapper of any of these. Any other type falls through to the nullable check,
		/// which returns false.
		/// </summary>
		public static bool IsSimpleType(Type type)
		{
			if (type == TypeOf(16777225) || type.IsPrimitive || type.IsEnum || type == TypeOf(16777443) || type == TypeOf(16777277) || type == TypeOf(16777600))
			{
				return true;
			}
			Type underlyingType;
			if (!TryGetNullableUnderlyingType(type, out underlyingType))
			{
				return false;
			}
			return IsSimpleType(underlyingType);
		}

		/// <summary>
		/// Real arrays report their element type. One extra token-resolved type also counts as an
		/// array, but its element type is the default type from token 16777240.
		/// </summary>
		public static bool TryGetArrayElementType(Type type, out Type elementType)
		{
			if (type.IsArray)
			{
				elementType = type.GetElementType();
				return true;
			}
			elementType = TypeOf(16777240);
			return type == TypeOf(16777291);
		}

		public static bool IsArrayType(Type type)
		{
			Type elementType;
			return TryGetArrayElementType(type, out elementType);
		}

		/// <summary>
		/// Returns one length per dimension, so a 2 by 3 array gives {2, 3}. It returns null when
		/// the type is not array-like, or when the value is array-like but not a System.Array.
		/// </summary>
		public static int[] GetArrayLengths(object value)
		{
			int[] lengths = null;
			if (IsArrayType(value.GetType()))
			{
				Array array = value as Array;
				if (array == null)
				{
					return lengths;
				}
				lengths = new int[array.Rank];
				for (int dimension = 0; dimension < lengths.Length; dimension++)
				{
					lengths[dimension] = array.GetLength(dimension);
				}
			}
			return lengths;
		}

		/// <summary>
		/// Builds a readable name. For a generic type it drops the backtick arity suffix, appends a
		/// separator text, and then appends each argument's name recursively with nothing between
		/// them. For an array it formats the rank together with the element name.
		/// </summary>
		public static string GetTypeName(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException(Text(39680));
			}
			string name = type.Name;
			if (type.IsGenericType)
			{
				int index = name.IndexOf('`');
				// A backtick at position 0 would leave no base name, so that case throws instead
				// of producing an empty prefix.
				if (index == 0)
				{
					throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Text(60344), new object[]
					{
						name
					}));
				}
				if (index > 0)
				{
					name = name.Substring(0, index);
				}
				name += Text(60384);
				Array.ForEach<Type>(type.GetGenericArguments(), delegate(Type genType)
				{
					name += GetTypeName(genType);
				});
				return name;
			}
			if (type.IsArray)
			{
				Type elementType = type.GetElementType();
				name = string.Format(CultureInfo.InvariantCulture, Text(60392), new object[]
				{
					type.GetArrayRank(),
					GetTypeName(elementType)
				});
			}
			return name;
		}

		/// <summary>
		/// Searches the generic arguments recursively, so an open parameter nested at any depth
		/// inside constructed arguments is found. Non-generic types return false at once.
		/// </summary>
		public static bool ContainsGenericParameter(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException(Text(39680));
			}
			if (!type.IsGenericType)
			{
				return false;
			}
			Type[] arguments = type.GetGenericArguments();
			for (int i = 0; i < arguments.Length; i++)
			{
				Type argument = arguments[i];
				if (argument.IsGenericParameter || ContainsGenericParameter(argument))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Excludes the one type from token 16777225 even though it is enumerable. Every other
		/// enumerable type counts as a collection.
		/// </summary>
		public static bool IsCollectionType(Type type)
		{
			if (type == TypeOf(16777225))
			{
				return false;
			}
			return IsEnumerableType(type);
		}

		public static bool IsEnumerableType(Type type)
		{
			Type elementType;
			return TryGetEnumerableElementType(type, out elementType);
		}

		/// <summary>
		/// Rejects interfaces and abstract types. The first implemented interface built from the
		/// definition decides the result: if it has more than one argument, the method returns
		/// false without checking the remaining interfaces.
		/// </summary>
		public static bool TryGetGenericInterfaceArgument(Type type, Type definition, out Type argument)
		{
			argument = null;
			if (!type.IsClass && !type.IsValueType)
			{
				return false;
			}
			if (type.IsAbstract)
			{
				return false;
			}
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				Type iface = interfaces[i];
				if (iface.IsGenericType && iface.GetGenericTypeDefinition() == definition)
				{
					Type[] arguments = iface.GetGenericArguments();
					if (arguments.Length == 1)
					{
						argument = arguments[0];
						return true;
					}
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks in order: arrays, the non-generic interface itself, the generic interface
		/// definition itself, and then the implemented interfaces. A generic match returns its
		/// argument at once. A non-generic match only sets a flag, so a later generic interface can
		/// still supply the element type.
		/// </summary>
		public static bool TryGetEnumerableElementType(Type type, out Type elementType)
		{
			if (TryGetArrayElementType(type, out elementType))
			{
				return true;
			}
			elementType = TypeOf(16777240);
			Type nonGenericEnumerable = TypeOf(16777480);
			Type genericEnumerable = TypeOf(16777289);
			if (type == nonGenericEnumerable)
			{
				return true;
			}
			if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == genericEnumerable)
			{
				elementType = type.GetGenericArguments()[0];
				return true;
			}
			bool implementsNonGeneric = false;
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				Type iface = interfaces[i];
				if (iface.IsGenericType && iface.GetGenericTypeDefinition() == genericEnumerable)
				{
					elementType = iface.GetGenericArguments()[0];
					return true;
				}
				if (iface == nonGenericEnumerable)
				{
					implementsNonGeneric = true;
				}
			}
			// Reached only when no generic interface was found, so a true result here leaves
			// elementType at the default type from token 16777240.
			return implementsNonGeneric;
		}

		public static Type GetEnumerableElementType(Type type)
		{
			Type elementType;
			if (TryGetEnumerableElementType(type, out elementType))
			{
				return elementType;
			}
			throw new Exception(Text(60422));
		}

		public static bool IsGenericListType(Type type)
		{
			Type definition = TypeOf(16777598);
			if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == definition)
			{
				return true;
			}
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				Type iface = interfaces[i];
				if (iface.IsGenericType && iface.GetGenericTypeDefinition() == definition)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Takes the item type from the definition's own argument when the type is that interface.
		/// Otherwise it uses the first implemented interface built from it.
		/// </summary>
		public static bool TryGetCollectionItemType(Type type, out Type itemType)
		{
			itemType = TypeOf(16777240);
			Type definition = TypeOf(16777608);
			if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == definition)
			{
				itemType = type.GetGenericArguments()[0];
				return true;
			}
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				Type iface = interfaces[i];
				if (iface.IsGenericType && iface.GetGenericTypeDefinition() == definition)
				{
					itemType = iface.GetGenericArguments()[0];
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Both outputs start as the default type and are replaced by the two generic arguments of
		/// the first match, which is either the type itself or one of its interfaces.
		/// </summary>
		public static bool TryGetDictionaryTypes(Type type, out Type keyType, out Type valueType)
		{
			keyType = TypeOf(16777240);
			valueType = TypeOf(16777240);
			Type definition = TypeOf(16777500);
			if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == definition)
			{
				Type[] arguments = type.GetGenericArguments();
				keyType = arguments[0];
				valueType = arguments[1];
				return true;
			}
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				Type iface = interfaces[i];
				if (iface.IsGenericType && iface.GetGenericTypeDefinition() == definition)
				{
					Type[] arguments = iface.GetGenericArguments();
					keyType = arguments[0];
					valueType = arguments[1];
					return true;
				}
			}
			return false;
		}

		public static bool IsDictionaryType(Type type)
		{
			Type keyType;
			Type valueType;
			return TryGetDictionaryTypes(type, out keyType, out valueType);
		}

		/// <summary>
		/// Compares against a single non-generic interface type, either the type itself or one of
		/// its interfaces, by exact equality.
		/// </summary>
		public static bool IsListType(Type type)
		{
			Type target = TypeOf(16777595);
			if (type == target)
			{
				return true;
			}
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				if (interfaces[i] == target)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Extension method that unwraps a nullable wrapper on each side before comparing, so a
		/// nullable of a value type matches the plain value type.
		/// </summary>
		public static bool IsSameUnderlyingType(this Type type, Type other)
		{
			if (type == other)
			{
				return true;
			}
			Type left;
			if (!TryGetNullableUnderlyingType(type, out left))
			{
				left = type;
			}
			Type right;
			if (!TryGetNullableUnderlyingType(other, out right))
			{
				right = other;
			}
			return left == right;
		}

		/// <summary>
		/// When one side is an open generic definition and the other is constructed, the
		/// constructed side is reduced to its definition so the two can be compared. When both are
		/// constructed, their generic arguments must match by position.
		/// </summary>
		public static bool IsDerivedFrom(Type type, Type baseType)
		{
			if (type == baseType)
			{
				return true;
			}
			bool typeIsDefinition = type.IsGenericTypeDefinition;
			bool baseIsDefinition = baseType.IsGenericTypeDefinition;
			Type[] typeArguments = null;
			Type[] baseArguments = null;
			if (type.IsGenericType)
			{
				if (!baseIsDefinition)
				{
					typeArguments = type.GetGenericArguments();
				}
				else if (!typeIsDefinition)
				{
					type = type.GetGenericTypeDefinition();
					typeIsDefinition = true;
				}
			}
			if (baseType.IsGenericType)
			{
				if (!typeIsDefinition)
				{
					baseArguments = baseType.GetGenericArguments();
				}
				else if (!baseIsDefinition)
				{
					baseType = baseType.GetGenericTypeDefinition();
				}
			}
			if (type == baseType)
			{
				return true;
			}
			if (typeArguments != null && baseArguments != null)
			{
				if (typeArguments.Length != baseArguments.Length)
				{
					return false;
				}
				for (int j = 0; j < typeArguments.Length; j++)
				{
					if (typeArguments[j] != baseArguments[j])
					{
						return false;
					}
				}
			}
			// Interfaces and base classes are matched by Name only, so two types with the same
			// simple name but different namespaces or generic arguments are treated as the same.
			if (baseType.IsInterface)
			{
				Type[] interfaces = type.GetInterfaces();
				for (int m = 0; m < interfaces.Length; m++)
				{
					if (interfaces[m].Name == baseType.Name)
					{
						return true;
					}
				}
				return false;
			}
			for (Type current = type.BaseType; current != null; current = current.BaseType)
			{
				if (current.Name == baseType.Name)
				{
					return true;
				}
			}
			return false;
		}

		public static bool TryGetNullableUnderlyingType(Type type, out Type underlyingType)
		{
			if (type.IsGenericType && type.GetGenericTypeDefinition() == TypeOf(16777306))
			{
				underlyingType = type.GetGenericArguments()[0];
				return true;
			}
			underlyingType = null;
			return false;
		}

		public static bool IsNullableType(Type type)
		{
			Type underlyingType;
			return TryGetNullableUnderlyingType(type, out underlyingType);
		}

		public static bool ImplementsMarkerInterface(Type type)
		{
			Type target = TypeOf(16777749);
			if (type == target)
			{
				return true;
			}
			Type[] interfaces = type.GetInterfaces();
			for (int i = 0; i < interfaces.Length; i++)
			{
				if (interfaces[i] == target)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Requires all four conditions: the marker interface, no public read-write property, a
		/// constructor taking the token-16777225 type, and a method with the Text(60314) name in
		/// both a parameterless form and a one-parameter form.
		/// </summary>
		public static bool IsTextConvertibleType(Type type)
		{
			if (!ImplementsMarkerInterface(type))
			{
				return false;
			}
			if (HasReadWriteProperty(type))
			{
				return false;
			}
			Type textType = TypeOf(16777225);
			if (type.GetConstructor(new Type[] { textType }) == null)
			{
				return false;
			}
			if (type.GetMethod(Text(60314), new Type[0]) == null)
			{
				return false;
			}
			return type.GetMethod(Text(60314), new Type[] { textType }) != null;
		}

		/// <summary>
		/// GetGetMethod(false) and GetSetMethod(false) return only public accessors, so a property
		/// with a private setter does not count.
		/// </summary>
		public static bool HasReadWriteProperty(Type type)
		{
			PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
			for (int i = 0; i < properties.Length; i++)
			{
				PropertyInfo property = properties[i];
				if (!property.CanRead || !property.CanWrite)
				{
					continue;
				}
				MethodInfo getter = property.GetGetMethod(false);
				if (property.GetSetMethod(false) != null && getter != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Calls the Text(60314) method on target with one argument. It returns target unchanged
		/// when either input is null, when the call throws, or when the call returns null.
		/// </summary>
		public static object InvokeContractMethod(object target, object argument)
		{
			if (argument == null || target == null)
			{
				return target;
			}
			object result;
			try
			{
				result = target.GetType().InvokeMember(Text(60314), BindingFlags.InvokeMethod, null, target, new object[]
				{
					argument
				});
			}
			catch
			{
				return target;
			}
			if (result != null)
			{
				return result;
			}
			return target;
		}

		/// <summary>
		/// Tries the special target types before the general Convert fallback, so their branches
		/// take priority over Convert.ChangeType.
		/// </summary>
		public static object ChangeType(object value, Type type)
		{
			if (type == TypeOf(16777443))
			{
				return O6yZJqQjBKrI42nfqZZ.MQBGVgQJPjuN33vbdeV.O3ANH43od9(value.ToString(), CultureInfo.InvariantCulture);
			}
			if (type == TypeOf(16777277))
			{
				return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}
			if (type == TypeOf(16777220))
			{
				// Trims and lowercases the text, then checks three words for false and three for
				// true. Any other text must parse as an integer: "5" gives true and "0" gives
				// false, while text that is not a number throws.
				string text = value.ToString().Trim().ToLower();
				if (text == Text(60504) || text == Text(60518) || text == Text(2728))
				{
					return false;
				}
				if (text == Text(60526) || text == Text(60538) || text == Text(40638))
				{
					return true;
				}
				int number;
				if (!int.TryParse(text, out number))
				{
					throw new Exception(Text(60548) + text);
				}
				return number != 0;
			}
			if (type == TypeOf(16777600))
			{
				return new Guid(value.ToString());
			}
			Type underlyingType;
			// For a nullable target, a null value or one whose text is empty gives null. Any other
			// value is converted to the underlying type recursively.
			if (TryGetNullableUnderlyingType(type, out underlyingType))
			{
				if (value == null)
				{
					return null;
				}
				if (value.ToString() == string.Empty)
				{
					return null;
				}
				return ChangeType(value, underlyingType);
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The loop first tests assemblies[0] and then indexes Length-1 down to 1, so three
		/// assemblies are searched in the order 0, 2, 1. The name is matched case-insensitively.
		/// With no assemblies the method returns null.
		/// </summary>
		public static Type FindType(object typeName)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			for (int index = assemblies.Length; index > 0; index--)
			{
				Assembly assembly = index == assemblies.Length ? assemblies[0] : assemblies[index];
				try
				{
					Type type = assembly.GetType((string)typeName, false, true);
					if (type != null)
					{
						return type;
					}
				}
				catch
				{
				}
			}
			return null;
		}

		/// <summary>
		/// The parameterless GetAccessors returns only public accessors, so this is true whenever
		/// the property has at least one.
		/// </summary>
		public static bool HasPublicAccessor(object property)
		{
			MethodInfo[] accessors = ((PropertyInfo)property).GetAccessors();
			for (int i = 0; i < accessors.Length; i++)
			{
				if (accessors[i].IsPublic)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Matches the member's module file name, ignoring case, against three fixed names.
		/// </summary>
		public static bool IsInKnownModule(object member)
		{
			string moduleName = ((MemberInfo)member).Module.Name;
			return moduleName.Equals(Text(60652), StringComparison.InvariantCultureIgnoreCase) || moduleName.Equals(Text(60680), StringComparison.InvariantCultureIgnoreCase) || moduleName.Equals(Text(60704), StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Actually runs the public parameterless constructor, so any side effects of that
		/// constructor happen. Any exception gives false.
		/// </summary>
		public static bool CanCreateInstance(Type type)
		{
			try
			{
				type.InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, new object[0]);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static T GetPropertyValue<T>(object target, object propertyName)
		{
			return (T)target.GetType().InvokeMember((string)propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, target, null);
		}

		/// <summary>
		/// Looks up the indexer named by Text(13234) whose single parameter has the token-16777219
		/// type, and reads it at the given index.
		/// </summary>
		public static T GetIndexedValue<T>(object target, object indexName, int index)
		{
			return (T)target.GetType().GetProperty(Text(13234), new Type[]
			{
				TypeOf(16777219)
			}).GetValue(target, new object[]
			{
				index
			});
		}

		/// <summary>
		/// Picks the overload whose parameter types exactly equal the runtime types of the
		/// arguments. Each argument must therefore be non-null, and if no exact match exists,
		/// GetMethod yields null and the Invoke call fails.
		/// </summary>
		public static object InvokeStaticMethod(Type type, object methodName, params object[] args)
		{
			Type[] argumentTypes = args.Select(arg => arg.GetType()).ToArray();
			return type.GetMethod((string)methodName, argumentTypes).Invoke(null, args);
		}

		/// <summary>
		/// Uses the same exact runtime-type overload lookup as InvokeStaticMethod, but invokes the
		/// method on the target instance.
		/// </summary>
		public static object InvokeMethod(object target, object methodName, params object[] args)
		{
			Type[] argumentTypes = args.Select(arg => arg.GetType()).ToArray();
			return target.GetType().GetMethod((string)methodName, argumentTypes).Invoke(target, args);
		}
	}
}
