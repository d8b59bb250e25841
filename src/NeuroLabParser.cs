/*
 * Extends a C# syntax-highlighting parser to give chosen WealthLab script members their own
 * styles. InitReswords fills four lookup tables. Two come from a fixed list of names, styled as
 * valid. The other two hold every public method and property name of WealthLab.WealthScript, read
 * by reflection from WealthLab.dll next to the executable and styled as invalid. InitStyles
 * registers four extra styles and records their positions. GetLexerStyle then looks up the current
 * token's text in the tables and returns the matching position, or falls back to the base style.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using QWhale.Syntax.Parsers;

namespace NL
{
  public class NeuroLabParser : CsParser
  {
    /// <summary>
    /// Selects which of the two fixed-name tables Add writes to.
    /// </summary>
    enum Style
    {
      Method,
      Properties,
    }

    /// <summary>
    /// Each table maps a name to a dummy value of 1; only the key's presence matters, since the
    /// lookups test for null.
    /// </summary>
    Hashtable _methods = new Hashtable();
    Hashtable _properties = new Hashtable();
    Hashtable _invalidMethods = new Hashtable();
    Hashtable _invalidProperties = new Hashtable();

    /// <summary>
    /// These are style positions in the scheme, set in InitStyles; they stay 0 until it runs.
    /// </summary>
    int _methodsIndex;
    int _propertiesIndex;
    int _invalidMethodsIndex;
    int _invalidPropertiesIndex;

    /// <summary>
    /// Hashtable.Add throws on a duplicate key, so each fixed name in InitReswords must appear only
    /// once.
    /// </summary>
    private void Add(string text, Style style)
    {
      switch (style)
      {
        case Style.Method:
          _methods.Add(text, 1);
          break;
        case Style.Properties:
          _properties.Add(text, 1);
          break;
      }
    }

    /// <summary>
    /// Names added here count as already seen, so WealthScript's ToString never enters the
    /// invalid-method table.
    /// </summary>
    private void AddExceptionToMethods(List<string> methods)
    {
      methods.Add("ToString");
    }

    /// <summary>
    /// If the DLL is missing or the type is not found, the invalid tables stay empty and no member
    /// gets an invalid style.
    /// </summary>
    private void InitInvalidReswords()
    {
      string fileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WealthLab.dll");
      if (File.Exists(fileName))
      {
        Type type = Assembly.LoadFile(fileName).GetType("WealthLab.WealthScript");
        if (type != null)
        {
          List<String> foundMethods = new List<string>();
          List<String> foundProperties = new List<string>();

          MemberInfo[] members = type.GetMembers();

          AddExceptionToMethods(foundMethods);

          foreach (MemberInfo member in members)
          {
            if (member.MemberType == MemberTypes.Method)
            {
              // Overloads repeat a name in GetMembers, and this list check keeps Hashtable.Add
              // from throwing on the second overload.
              if (!foundMethods.Contains(member.Name))
              {
                foundMethods.Add(member.Name);
                _invalidMethods.Add(member.Name, 1);
              }
            }
            else if(member.MemberType == MemberTypes.Property)
            {
              // The same duplicate guard applies to properties that share a name.
              if (!foundProperties.Contains(member.Name))
              {
                foundProperties.Add(member.Name);
                _invalidProperties.Add(member.Name, 1);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// The invalid tables are filled before the fixed lists, but GetLexerStyle checks the fixed
    /// tables first, so a name found in both gets the valid style.
    /// </summary>
    protected override void InitReswords()
    {
      base.InitReswords();

      InitInvalidReswords();

      Add("Bars", Style.Properties);
      Add("Date", Style.Properties);
      Add("Open", Style.Properties);
      Add("High", Style.Properties);
      Add("Low", Style.Properties);
      Add("Close", Style.Properties);
      Add("Volume", Style.Properties);
      Add("SetScaleCompressed", Style.Method);
      Add("SetScaleDaily", Style.Method);
      Add("SetScaleWeekly", Style.Method);
      Add("SetScaleMonthly", Style.Method);
      Add("Synchronize", Style.Method);
      Add("DateSetSymbols", Style.Properties);
      Add("GetExternalSeries", Style.Method);
      Add("GetExternalSymbol", Style.Method);
      Add("SetContext", Style.Method);
      Add("RestoreContext", Style.Method);
      Add("CrossOver", Style.Method);
      Add("CrossUnder", Style.Method);
      Add("TurnDown", Style.Method);
      Add("TurnUp", Style.Method);
      Add("FundamentalDataItems", Style.Method);
      Add("FundamentalDataSeries", Style.Method);
      Add("FundamentalDataSeriesAnnual", Style.Method);
      Add("GetFundamentalItem", Style.Method);
      Add("GetNextFundamentalItem", Style.Method);
      Add("IsOptionExpiryDate", Style.Method);
      Add("LinearRegLine", Style.Method);
      Add("LineExtendX", Style.Method);
      Add("LineExtendY", Style.Method);
      Add("LineExtendYlog", Style.Method);
    }

    /// <summary>
    /// The order of checks sets precedence: valid method, valid property, invalid method, invalid
    /// property, then the base lexer's style.
    /// </summary>
    protected override int GetLexerStyle(int token)
    {
      if (IsMethod())
      {
        return _methodsIndex;
      }
      else if (IsProperty())
      {
        return _propertiesIndex;
      }
      else if (IsInvalidMethod())
      {
        return _invalidMethodsIndex;
      }
      else if (IsInvalidProperty())
      {
        return _invalidPropertiesIndex;
      }

      return base.GetLexerStyle(token);
    }

    /// <summary>
    /// The lookup uses the text of the token currently being styled.
    /// </summary>
    private bool IsMethod()
    {
      object val = _methods[TokenString];

      return val != null;
    }

    private bool IsProperty()
    {
      object val = _properties[TokenString];

      return val != null;
    }


    private bool IsInvalidMethod()
    {
      object val = _invalidMethods[TokenString];

      return val != null;
    }

    private bool IsInvalidProperty()
    {
      object val = _invalidProperties[TokenString];

      return val != null;
    }

    /// <summary>
    /// Each position is taken as the last index of Scheme.Styles right after its AddStyle call,
    /// that is, the style just added; the pairs must stay together.
    /// </summary>
    protected override void InitStyles()
    {
      base.InitStyles();

      AddStyle("ValidMethods", System.Drawing.Color.Crimson);
      _methodsIndex = Scheme.Styles.Count - 1;

      AddStyle("ValidProperties", System.Drawing.Color.DarkRed);
      _propertiesIndex = Scheme.Styles.Count - 1;

      // The invalid styles reuse the valid colors and add italic and underline.
      AddStyle("InvalidMethods", System.Drawing.Color.Crimson, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
      _invalidMethodsIndex = Scheme.Styles.Count - 1;
      AddStyle("InvalidProperties", System.Drawing.Color.DarkRed, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
      _invalidPropertiesIndex = Scheme.Styles.Count - 1;
    }
  }
}
