// Stand-in for the host program's API (WealthLab.dll): data sets read from folders of CSV files.
// Every folder under RootPath is a data set, every SYMBOL.csv in it a symbol, with lines
// "Date,Open,High,Low,Close,Volume" in date order (invariant culture; a header line is skipped).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WealthLab
{
  public class DataSource
  {
    public string Name { get; set; }
    public List<string> Symbols { get; set; }
    public StaticDataProvider Provider { get; set; }
    internal string Folder;
  }

  public abstract class HistoricalProvider
  {
    public string FriendlyName { get; protected set; }
    public Bitmap Glyph { get; protected set; }

    public abstract Bars RequestData(DataSource ds, string symbol, DateTime start, DateTime end, int maxBars, bool includePartialBar);
  }

  /// <summary>
  /// Reads a symbol's bars from its CSV file.
  /// </summary>
  public class StaticDataProvider : HistoricalProvider
  {
    public StaticDataProvider()
    {
      FriendlyName = "CSV Files";
      Glyph = new Bitmap(16, 16);
    }

    public override Bars RequestData(DataSource ds, string symbol, DateTime start, DateTime end, int maxBars, bool includePartialBar)
    {
      Bars bars = new Bars(symbol, BarScale.Daily, 0);
      var rows = File.ReadAllLines(Path.Combine(ds.Folder, symbol + ".csv"))
        .Select(line => line.Split(','))
        .Where(f => f.Length >= 6)
        .Select(f => new { Date = Date(f[0]), Fields = f })
        .Where(r => r.Date >= start && r.Date <= end)
        .ToList();
      foreach (var r in rows.Skip(maxBars > 0 ? Math.Max(0, rows.Count - maxBars) : 0))
        bars.Add(r.Date.Value, Number(r.Fields[1]), Number(r.Fields[2]), Number(r.Fields[3]), Number(r.Fields[4]), Number(r.Fields[5]));
      return bars;
    }

    /// <summary>
    /// The line's date, or null for a header line.
    /// </summary>
    private static DateTime? Date(string text)
    {
      DateTime date;
      return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
    }

    private static double Number(string text)
    {
      return double.Parse(text, CultureInfo.InvariantCulture);
    }
  }

  public class DataSourceManager
  {
    private static readonly StaticDataProvider _csv = new StaticDataProvider();

    public string RootPath { get; set; }
    public bool OnDemandUpdatesEnabled { get; set; }

    public List<StaticDataProvider> Providers
    {
      get { return new List<StaticDataProvider> { _csv }; }
    }

    public List<DataSource> DataSources
    {
      get
      {
        // The host writes Windows paths; on other systems the separators are made native.
        string root = RootPath.Replace('\\', Path.DirectorySeparatorChar);
        if (!Directory.Exists(root))
          return new List<DataSource>();
        return Directory.GetDirectories(root).OrderBy(d => d).Select(d => new DataSource
        {
          Name = Path.GetFileName(d),
          Folder = d,
          Provider = _csv,
          Symbols = Directory.GetFiles(d, "*.csv").Select(Path.GetFileNameWithoutExtension).OrderBy(s => s).ToList()
        }).ToList();
      }
    }
  }

  public static class MainModuleInstance
  {
    public static DataHost DataHost
    {
      get { return new DataHost(); }
    }
  }

  public class DataHost
  {
    /// <summary>
    /// The data sets of the Data folder under the application's data path.
    /// </summary>
    public List<DataSource> DataSources
    {
      get { return new DataSourceManager { RootPath = Application.UserAppDataPath + @"\Data\" }.DataSources; }
    }

    public SettingsHost SettingsHost
    {
      get { return new SettingsHost(); }
    }
  }

  /// <summary>
  /// The stand-in keeps no settings: every value is its default.
  /// </summary>
  public class SettingsHost
  {
    public int Get(string name, int defaultValue)
    {
      return defaultValue;
    }
  }
}
