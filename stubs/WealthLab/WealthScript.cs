// Stand-in for the host program's API (WealthLab.dll): the base of the scripts and what runs
// them over a symbol's bars, and the hooks through which an add-in extends the host.
using System;
using System.Collections.Generic;
using System.Drawing;
using QWhale.Editor;
using QWhale.Syntax.Parsers;

namespace WealthLab
{
  public class WealthScript
  {
    public Bars Bars { get; internal set; }

    public List<DateTime> Date
    {
      get { return Bars.Date; }
    }

    public DataSeries Open
    {
      get { return Bars.Open; }
    }

    public DataSeries High
    {
      get { return Bars.High; }
    }

    public DataSeries Low
    {
      get { return Bars.Low; }
    }

    public DataSeries Close
    {
      get { return Bars.Close; }
    }

    public DataSeries Volume
    {
      get { return Bars.Volume; }
    }

    protected internal virtual void Execute()
    {
    }
  }

  public class TradingSystemExecutor
  {
    public void Execute(WealthScript script, Bars bars)
    {
      script.Bars = bars;
      script.Execute();
    }
  }

  public delegate void ClickMenuItem(object sender, EventArgs e);

  public interface IMenuItemAdder
  {
    void AddMenuItem(string text, string parentMenu, string afterItem, ClickMenuItem click, Image image);
  }

  public abstract class MenuItemHook
  {
    public abstract void AddMenuItems(IMenuItemAdder adder);
  }

  /// <summary>
  /// The host's editing aids for its script editor are not rebuilt: this adds none.
  /// </summary>
  public class ScriptEditorHelper
  {
    public ScriptEditorHelper(SyntaxEdit editor, CsParser parser)
    {
    }
  }
}
