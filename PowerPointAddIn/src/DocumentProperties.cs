/*
 * Reads and clears a presentation's custom document properties and a fixed set of built-in ones
 * through Office interop, turning each value into text. Both readers share one conversion, which
 * skips empty strings, null values and properties that raise one specific COM error. The built-in
 * reader and the built-in clearer share one table of indices paired with display names.
 */
using Microsoft.Office.Core;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PowerPointAddIn
{
  static class DocumentProperties
  {
    public class Property
    {
      public string Name { get; }
      public string Value { get; }

      public Property(string name, string value)
      {
        Name = name;
        Value = value;
      }
    }

    public static IEnumerable<Property> GetCustomProperties(Microsoft.Office.Interop.PowerPoint.Presentation pres)
    {
      var result = new List<Property>();

      foreach (dynamic p in pres.CustomDocumentProperties)
      {
        var prop = (DocumentProperty)p;
        var propStringValue = DocumentPropertyToString(prop);

        if (propStringValue != null)
          result.Add(new Property(prop.Name, propStringValue));
      }

      // Custom properties are returned sorted by name, while built-in ones keep the order of the
      // table.
      return result.OrderBy(prop => prop.Name);
    }

    public static IEnumerable<Property> GetEditableBuiltInProperties(Microsoft.Office.Interop.PowerPoint.Presentation pres)
    {
      var result = new List<Property>();

      Microsoft.Office.Core.DocumentProperties props = pres.BuiltInDocumentProperties;

      // Each table index is looked up in the built-in collection, and the result is shown under
      // the table's localized name rather than the property's own name.
      foreach (var (index, name) in editableProperties)
      {
        var prop = props[index];
        var propStringValue = DocumentPropertyToString(prop);

        if (propStringValue != null)
          result.Add(new Property(name, propStringValue));
      }

      return result;
    }

    public static void RemoveAllCustomProperties(Microsoft.Office.Interop.PowerPoint.Presentation pres)
    {
      foreach (dynamic p in pres.CustomDocumentProperties)
      {
        var prop = (DocumentProperty)p;
        prop.Delete();
      }
    }

    public static void RemoveAllEditableBuiltInProperties(Microsoft.Office.Interop.PowerPoint.Presentation pres)
    {
      Microsoft.Office.Core.DocumentProperties props = pres.BuiltInDocumentProperties;

      // Cleared values become empty strings, which DocumentPropertyToString maps to null, so
      // GetEditableBuiltInProperties then omits them.
      foreach (var (index, _) in editableProperties)
      {
        var prop = props[index];
        prop.Value = string.Empty; // No Delete for Built-In Document Properties
      }
    }

    #region Private methods

    /// <summary>
    /// Returns null when the value is an empty string or null, or when reading it throws a
    /// COMException with that one HResult; any other exception propagates to the caller.
    /// </summary>
    private static string DocumentPropertyToString(DocumentProperty prop)
    {
      string result = null;

      try
      {
        switch (prop.Value)
        {
          case string s:
            if (!string.IsNullOrEmpty(s))
              result = s;

            break;

          default:
            // Non-string values use their own ToString, so numbers and dates come out in that
            // type's default text form.
            if (prop.Value != null)
              result = prop.Value.ToString();

            break;
        }
      }
      catch (COMException ex) when (ex.HResult == -2147467259)
      {
        // This document property is not good to go; just ignore it.
      }

      return result;
    }

    #endregion

    // The below properties are exposed to the user for editing.
    static readonly List<(int index, string name)> editableProperties =
      new List<(int index, string name)>()
      { (7, Properties.Resources.DocPropNameLastModifiedBy)
      , (32, Properties.Resources.DocPropNameStatus)
      , (1, Properties.Resources.DocPropNameTitle)
      , (2, Properties.Resources.DocPropNameSubject)
      , (3, Properties.Resources.DocPropNameAuthor)
      , (20, Properties.Resources.DocPropNameManager)
      , (21, Properties.Resources.DocPropNameCompany)
      , (18, Properties.Resources.DocPropNameCategories)
      , (4, Properties.Resources.DocPropNameTags)
      , (5, Properties.Resources.DocPropNameComments)
      , (29, Properties.Resources.DocPropNameHyperlinkBase)
      };
  }
}
