/*
 * Serializable record that pairs a list of Field entries with Key and Value, which XML
 * serialization writes as attributes.
 */
using System.Collections.Generic;

#nullable disable
namespace RaldaZa.QD2013.Data.Common.Utils;

[System.Serializable]
public class ColumnTable
{
    public List<Field> Fields;

    [System.Xml.Serialization.XmlAttribute]
    public string Key;

    [System.Xml.Serialization.XmlAttribute]
    public string Value;
}
