/*
 * Writes a workspace's main document to a stream as indented UTF-8 XML, and supplies helpers that
 * build elements and attributes and read a configuration tree. ExportToStream runs its setup calls
 * in a fixed order. It then fills a dictionary of Gcgk items keyed by Bl, builds the project node
 * into an XDocument and saves it. GetZyTzXms takes a filter id from GetZyFilterId's recursive
 * search by Name. It then gathers Tz entries from the top-level Item whose Id matches that id.
 */
namespace RaldaZa.QD2013.QDBusiness.exports
{
  using RaldaZa.QD2013.Model;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text;
  using System.Xml;
  using System.Xml.Linq;
  
  public partial class 重庆导则导出
  {
    public void ExportToStream(IDocumentWorkspace workspace, Stream stream)
    {
      XmlWriterSettings xmlWriterSettings;
      XmlWriter xmlWriter;
      this.H0yrUOhvPva(workspace);
      // ProjectDoc must be assigned before LoadGcgkItems, which returns without filling anything
      // while ProjectDoc is null.
      this.ProjectDoc = workspace.MainDocument;
      this.dx61VAJthjp6wnTZUwn3(this.i1tPFhJtAAauKZ4hJFrX(workspace), this.ProjectDoc, true);
      // Must run before 生成工程节点, so that GetGcgkValue lookups made while building the tree find the
      // freshly loaded items.
      this.LoadGcgkItems();
      XDocument xdocument = new XDocument();
      this.生成工程节点(xdocument);
      xmlWriterSettings = new XmlWriterSettings();
      xmlWriterSettings.Indent = true;
      // Passing false to UTF8Encoding keeps a byte order mark out of the output.
      xmlWriterSettings.Encoding = (Encoding) new UTF8Encoding(false);
      xmlWriter = XmlWriter.Create(stream, xmlWriterSettings);
      // The finally block disposes the writer, which flushes it, even when Save throws. The
      // default XmlWriterSettings.CloseOutput is false, so the caller's stream stays open.
      try
      {
        xdocument.Save(xmlWriter);
      }
      finally
      {
        if (xmlWriter != null)
          ((IDisposable) xmlWriter).Dispose();
      }
    }

    private Dictionary<string, GcgkItem> GcgkItems
    {
      get
      {
        return this.t5trUlq8i0k;
      }
    }

    /// <summary>
    /// Rebuilds the dictionary from scratch on each call. Items with a blank Bl are skipped, and
    /// when two items share a Bl the first one kept wins. The cast to Gcms throws if ProjectDoc is
    /// another type.
    /// </summary>
    private void LoadGcgkItems()
    {
      if (this.ProjectDoc == null)
        return;
      this.GcgkItems.Clear();
      foreach (GcgkItem gcgkItem in ((Gcms) this.ProjectDoc).Gcgk)
      {
        if (!gcgkItem.Bl.IsEmptyOrOnlyWhiteSpace() && !this.GcgkItems.ContainsKey(gcgkItem.Bl))
          this.GcgkItems.Add(gcgkItem.Bl, gcgkItem);
      }
    }

    /// <summary>
    /// Returns "" for a blank or unknown key and for a null Value; a non-null Value that is not a
    /// string makes the cast throw.
    /// </summary>
    private string GetGcgkValue(string bl)
    {
      if (bl.IsEmptyOrOnlyWhiteSpace() || !this.GcgkItems.ContainsKey(bl))
        return "";
      object obj = this.GcgkItems[bl].Value;
      return obj == null ? "" : (string) obj;
    }

    /// <summary>
    /// Searches depth-first in document order through nested Item elements under Customer and
    /// returns the Zy attribute of the first element whose Name equals zy. A missing root, Customer
    /// or match, or any exception, yields "".
    /// </summary>
    private static string GetZyFilterId(object zy)
    {
      // Assigned null first so the lambda can refer to itself for the recursive call.
      Func<string, List<XElement>, XElement> doSearchItem = null;
      doSearchItem = (key, items) =>
      {
        foreach (XElement item in items)
        {
          XAttribute nameAttribute = item.Attribute((XName) "Name");
          if (nameAttribute != null && nameAttribute.Value == key)
            return item;
          XElement found = doSearchItem(key, Enumerable.ToList<XElement>(item.Elements((XName) "Item")));
          if (found != null)
            return found;
        }
        return null;
      };
      XElement root = 重庆导则导出.JSLrUmAAb6Q();
      if (root != null)
      {
        try
        {
          XElement customer = root.Element((XName) "Customer");
          if (customer != null)
          {
            XElement zyItem = doSearchItem((string) zy, Enumerable.ToList<XElement>(customer.Elements((XName) "Item")));
            if (zyItem != null)
            {
              XAttribute zyAttribute = zyItem.Attribute((XName) "Zy");
              if (zyAttribute != null)
                return zyAttribute.Value;
            }
          }
        }
        catch
        {
        }
      }
      return "";
    }

    /// <summary>
    /// Missing Id or Name attributes leave the Tz's Bl or Mc at their defaults; the cast throws if
    /// item is not an XElement.
    /// </summary>
    private static void AddTz(object item, List<Tz> list)
    {
      Tz tz = new Tz();
      XAttribute idAttribute = ((XElement) item).Attribute((XName) "Id");
      if (idAttribute != null)
        tz.Bl = idAttribute.Value;
      XAttribute nameAttribute = ((XElement) item).Attribute((XName) "Name");
      if (nameAttribute != null)
        tz.Mc = nameAttribute.Value;
      list.Add(tz);
    }
    
    private static void AddTzItems(object items, List<Tz> list)
    {
      foreach (XElement item in ((XContainer) items).Elements((XName) "Item"))
        重庆导则导出.AddTz((object) item, list);
    }
    
    /// <summary>
    /// Only the Id matched by SingleOrDefault is used. If two Items share that Id, SingleOrDefault
    /// throws, the catch swallows it, and the list comes back empty. An exception in the loop
    /// returns whatever entries were already added.
    /// </summary>
    public static List<Tz> GetZyTzXms(string zy, Func<string, string> getBazy=null, bool addGcZjBl=false)
    {
      string Ba = "";
      List<Tz> list = new List<Tz>();
      string filterId = 重庆导则导出.GetZyFilterId((object) zy);
      if (!string.IsNullOrEmpty(filterId))
      {
        try
        {
          XElement root = 重庆导则导出.JSLrUmAAb6Q();
          if (root != null)
          {
            XElement customer = root.Element((XName) "Customer");
            if (customer != null)
            {
              XElement zyItem = Enumerable.SingleOrDefault<XElement>(customer.Elements((XName) "Item"), new Func<XElement, bool>(element =>
              {
                XAttribute idAttribute = element.Attribute((XName) "Id");
                return idAttribute != null && idAttribute.Value == filterId;
              }));
              if (zyItem != null)
              {
                // Direct children are walked in order. For example, Item A, then Fbs{Item B,
                // Items{Item C}}, then Items{Item D} produces A, B, C, D. Elements with other
                // names are ignored, and Items is expanded only one level.
                foreach (XElement child in zyItem.Elements())
                {
                  if (child.Name == (XName) "Item")
                  {
                    XAttribute nameAttribute = child.Attribute((XName) "Name");
                    // This specially named item is added to the list like any other Item.
                    if (nameAttribute != null && nameAttribute.Value == "建设单位补充人工费")
                    {
                      重庆导则导出.AddTz((object) child, list);
                      if (getBazy != null)
                      {
                        XAttribute idAttribute = child.Attribute((XName) "Id");
                        if (idAttribute != null)
                          Ba = getBazy(idAttribute.Value);
                      }
                      if (string.IsNullOrEmpty(Ba))
                      {
                        XAttribute paramsAttribute = child.Attribute((XName) "InteligentParams");
                        if (paramsAttribute != null)
                        {
                          string[] parts = paramsAttribute.Value.Split(new char[1]{';'});
                          if (parts.Length != 0)
                            Ba = parts[0];
                        }
                      }
                    }
                    else
                      重庆导则导出.AddTz((object) child, list);
                  }
                  else
                  {
                    if (child.Name == (XName) "Fbs")
                    {
                      foreach (XElement fbsChild in child.Elements())
                      {
                        if (fbsChild.Name == (XName) "Item")
                          重庆导则导出.AddTz((object) fbsChild, list);
                        else if (fbsChild.Name == (XName) "Items")
                          重庆导则导出.AddTzItems((object) fbsChild, list);
                      }
                      continue;
                    }
                    if (child.Name == (XName) "Items")
                      重庆导则导出.AddTzItems((object) child, list);
                  }
                }
              }
            }
          }
        }
        catch
        {
        }
      }
      return list;
    }
    
    /// <summary>
    /// Returns the key of the first pair whose value equals name. When nothing matches,
    /// FirstOrDefault gives a default pair, so the result is null rather than "".
    /// </summary>
    private string FindCodeByName(string name)
    {
      if (name.IsEmptyOrOnlyWhiteSpace())
        return "";
      return Enumerable.FirstOrDefault<KeyValuePair<string, string>>((IEnumerable<KeyValuePair<string, string>>) 重庆导则导出.WLArUCQhYra(), new Func<KeyValuePair<string, string>, bool>(pair => pair.Value == name)).Key;
    }
    
    /// <summary>
    /// Works like FindCodeByName but against the table returned by gQsrUyOvJ00, with the same null
    /// result when nothing matches.
    /// </summary>
    private string FindTypeCodeByName(string name)
    {
      if (name.IsEmptyOrOnlyWhiteSpace())
        return "";
      return Enumerable.FirstOrDefault<KeyValuePair<string, string>>((IEnumerable<KeyValuePair<string, string>>) 重庆导则导出.gQsrUyOvJ00(), new Func<KeyValuePair<string, string>, bool>(pair => pair.Value == name)).Key;
    }
    
    private XElement AddElement(XElement parent, string name)
    {
      XElement xelement = new XElement((XName) name);
      ((XContainer) parent).Add((object) xelement);
      return xelement;
    }
    
    private void AddAttribute(XElement element, string name, string value= "")
    {
      // A null value is written as an empty attribute.
      XAttribute xattribute = new XAttribute((XName) name, (object) value ?? "");
      ((XElement) element).Add((object) xattribute);
    }
    
    private void AddBoolAttribute(XElement element, string name, bool value= false)
    {
      XAttribute xattribute = new XAttribute((XName) name, value);
      ((XElement) element).Add((object) xattribute);
    }
    
    /// <summary>
    /// Zero is written as "0". Any other value gets 19 fixed decimals, so 1.5 becomes
    /// "1.5000000000000000000". Both ToString calls use the current culture's decimal separator.
    /// </summary>
    private void AddNumberAttribute(XElement element, string name, double value)
    {
      string text;
      if (value == 0.0)
        text = "0";
      else
        text = value.ToString("F19");
      if (System.Linq.Enumerable.Contains<char>(text, 'e') || System.Linq.Enumerable.Contains<char>(text, 'E'))
        text = ((decimal) value).ToString("F19");
      XAttribute xattribute = new XAttribute((XName) name, (object) text);
      ((XElement) element).Add((object) xattribute);
    }
    
    private void AddDateTimeAttribute(XElement element, string name, DateTime value)
    {
      XAttribute xattribute = new XAttribute((XName) name, (object) value);
      ((XElement) element).Add((object) xattribute);
    }
    
    /// <summary>
    /// A blank value gives the default DateTime. Convert.ToDateTime parses with the current culture
    /// and throws FormatException on text it cannot read. Only the date part is kept, at midnight.
    /// </summary>
    private void AddDateAttribute(XElement element, string name, string value= "")
    {
      DateTime dateTime = new DateTime();
      if (!value.IsEmptyOrOnlyWhiteSpace())
        dateTime = Convert.ToDateTime(value);
      XAttribute xattribute = new XAttribute((XName) name, (object) dateTime.Date);
      ((XElement) element).Add((object) xattribute);
    }
    
    /// <summary>
    /// C, L, H and D pass through unchanged; any other code, including null, becomes "6".
    /// </summary>
    private string ConvertCode(string code)
    {
      if (code != null)
      {
        if (code == "C")
          return "C";
        if (code == "L")
          return "L";
        if (code == "H")
          return "H";
        if (code == "D")
          return "D";
      }
      return "6";
    }
    
    /// <summary>
    /// AllInCount maps to "0", jy to "1", and every other mode falls back to "0".
    /// </summary>
    public string ConvertPayTaxModeToStr(GcPayTaxMode gcPayTaxMode)
    {
      string str = "0";
      if (gcPayTaxMode != GcPayTaxMode.AllInCount)
      {
        if (gcPayTaxMode == GcPayTaxMode.jy)
          str = "1";
      }
      else
        str = "0";
      return str;
    }
  }
}
