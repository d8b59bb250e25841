/*
 * Collects the data series for a network: any number of input series kept in call order, plus one
 * output and one filter series, where each later call replaces the earlier one.
 */
using System.Collections.Generic;
using WealthLab;

namespace NL
{
  public class NeuroLab
  {
    public List<DataSeries> InputLayer { get; set; }
    public DataSeries OutputLayer { get; set; }
    public DataSeries FilterSeries { get; set; }

    public NeuroLab()
    {
      InputLayer = new List<DataSeries>();     
    }

    public void Input(DataSeries series)
    {
      InputLayer.Add(series);
    }

    public void Output(DataSeries series)
    {
      OutputLayer = series;
    }

    public void Filter(DataSeries series)
    {
      FilterSeries = series;
    }
  }
}
