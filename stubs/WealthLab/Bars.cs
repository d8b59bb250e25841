// Stand-in for the host program's API (WealthLab.dll): a symbol's price bars and the series
// computed over them. Only the members that NeuroLab and its scripts call.
using System;
using System.Collections.Generic;

namespace WealthLab
{
  public enum BarScale
  {
    Daily
  }

  public class Bars
  {
    public string Symbol { get; private set; }
    public List<DateTime> Date { get; private set; }
    public DataSeries Open { get; private set; }
    public DataSeries High { get; private set; }
    public DataSeries Low { get; private set; }
    public DataSeries Close { get; private set; }
    public DataSeries Volume { get; private set; }

    public int Count
    {
      get { return Date.Count; }
    }

    public Bars(string symbol, BarScale scale, int barInterval)
    {
      Symbol = symbol;
      Date = new List<DateTime>();
      Open = new DataSeries(this, "Open");
      High = new DataSeries(this, "High");
      Low = new DataSeries(this, "Low");
      Close = new DataSeries(this, "Close");
      Volume = new DataSeries(this, "Volume");
    }

    public void Add(DateTime date, double open, double high, double low, double close, double volume)
    {
      Date.Add(date);
      Open.Add(open);
      High.Add(high);
      Low.Add(low);
      Close.Add(close);
      Volume.Add(volume);
    }
  }

  /// <summary>
  /// One value per bar of the Bars it was made for, starting at 0.
  /// </summary>
  public class DataSeries
  {
    private readonly List<double> _values;

    public string Description { get; set; }

    public DataSeries(Bars bars, string description)
    {
      Description = description;
      _values = new List<double>(new double[bars.Count]);
    }

    public int Count
    {
      get { return _values.Count; }
    }

    public double this[int bar]
    {
      get { return _values[bar]; }
      set { _values[bar] = value; }
    }

    internal void Add(double value)
    {
      _values.Add(value);
    }
  }
}
