/*
 * Reads an XML file into a list of TResult by handing an XmlReader to ToSimpleList, with optional
 * field mapping and add filter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Core;

/// <summary>
///     工具包：用于进行各种读取操作
///     <para></para>
///     可采用直接泛型转换的方法以获取与类型直接对应的对象
/// </summary>
public static class ReaderUtils
{
    /// <summary>
    ///     读取XML文件，将每个字段当作属性集合（该方法不考虑子节点，只理会根节点）
    /// </summary>
    public static List<TResult> ReadSimpleListFromXml<TResult>(string path, Func<string, string> field2PropFunc = null,
        Func<TResult, bool> isCanAddFunc = null) where TResult : new()
    {
        if (File.Exists(path))
        {
            // The using declaration disposes the reader once ToSimpleList returns.
            using var reader = XmlReader.Create(path);
            return reader.ToSimpleList<TResult>(field2PropFunc, isCanAddFunc);
        }

        // A missing file yields null, not an empty list.
        return null;
    }
}
