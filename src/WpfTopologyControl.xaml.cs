/*
 * Draws a network topology on a WPF canvas as columns of circles, with lines joining each layer to
 * the next. Setting Topology builds one LayerUI for the input layer, one for each hidden layer in
 * order, and one for the output layer, then redraws. Each canvas resize redraws again from those
 * same layers. A redraw clears the canvas and re-adds the border. It then spreads the layers
 * evenly across the width and each layer's neurons evenly down its column. Lines are added before
 * circles, so the circles appear over them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace NL
{
  public partial class WpfTopologyControl : UserControl
  {
    private Topology _topology;
    private List<LayerUI> _layers;
    private Rectangle _border;

    public Topology Topology
    {
      get
      {
        return _topology;
      }
      set
      {
        _topology = value;
        InitializeLayers();
        ShowTopology();
      }
    }

    public WpfTopologyControl()
    {
      InitializeComponent();

      // Snapping to device pixels keeps the one-pixel lines and the border sharp.
      cnvTopology.SnapsToDevicePixels = true;

      _border = new Rectangle();
      System.Drawing.Color borderColor = System.Windows.Forms.VisualStyles.VisualStyleInformation.TextControlBorder;
      _border.Stroke = new SolidColorBrush(Color.FromArgb(borderColor.A, borderColor.R, borderColor.G, borderColor.B));

      // The canvas has not been measured yet in the constructor, so the border starts at zero size
      // until a later redraw.
      ShowBorder();
    }

    /// <summary>
    /// The border takes the canvas's current size, and it must be added again after every Clear.
    /// </summary>
    private void ShowBorder()
    {
      _border.Width = cnvTopology.ActualWidth;
      _border.Height = cnvTopology.ActualHeight;

      cnvTopology.Children.Add(_border);
      Canvas.SetTop(_border, 0);
      Canvas.SetLeft(_border, 0);
    }

    private void ShowTopology()
    {
      cnvTopology.Children.Clear();
      ShowBorder();

      // Until a topology is set, only the border is shown.
      if (_layers == null)
      {
        return;
      }

      CalcCoor();

      // Each layer connects only to the next one, so n layers need n - 1 passes.
      for (int i = 0; i < _layers.Count - 1; i++)
      {
        _layers[i].ShowLines(_layers[i + 1], cnvTopology);
      }

      // Lines are already on the canvas, so adding the ellipses afterwards paints them on top;
      // ShowEllipse then places them using the X and Y from CalcCoor.
      _layers.ForEach(p => p.ForEach(k => k.SetColor(p.Type)));
      _layers.ForEach(p => p.ForEach(k => k.AddToCanvas(cnvTopology)));
      _layers.ForEach(p => p.ForEach(k => k.ShowEllipse()));
    }

    private void cnvTopology_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      ShowTopology();
    }

    private void InitializeLayers()
    {
      _layers = new List<LayerUI>();

      _layers.Add(new LayerUI(_topology.InputLayer.Neurons.Count, LayerUIType.Input));
      _topology.HiddenLayers.ForEach(p => _layers.Add(new LayerUI(p.Neurons.Count, LayerUIType.Hidden)));
      _layers.Add(new LayerUI(_topology.OutputLayer.Neurons.Count, LayerUIType.Output));
    }

    /// <summary>
    /// Leaves 7% of the width at each side and 1% of the height at the top and bottom, so an 800 by
    /// 400 canvas gets margins of 56 and 4.
    /// </summary>
    private void CalcCoor()
    {
      double width = cnvTopology.ActualWidth;
      double height = cnvTopology.ActualHeight;

      double xMargin = width * 0.07;
      double yMargin = height * 0.01;

      CalcXCoor(width, xMargin);
      CalcYCoor(height, yMargin);
    }

    /// <summary>
    /// Layers are spaced evenly: with width 800, margin 56 and 3 layers the step is 344, which puts
    /// X at 56, 400 and 744.
    /// </summary>
    private void CalcXCoor(double width, double margin)
    {
      double usableWidth = width - margin * 2;
      double step = usableWidth / (_layers.Count - 1);

      for (int i = 0; i < _layers.Count; i++)
      {
        _layers[i].ForEach(p => p.X = i * step + margin);
      }
    }

    /// <summary>
    /// Neurons sit at equal intervals with a gap at each end: 3 neurons in a usable height of 392
    /// give a step of 98, and with margin 4 their Y values are 102, 200 and 298.
    /// </summary>
    private void CalcYCoor(double height, double margin)
    {
      double usableHeight = height - margin * 2;

      for (int i = 0; i < _layers.Count; i++)
      {
        if (_layers[i].Count > 1)
        {
          double step = usableHeight / (_layers[i].Count + 1);

          for (int j = 0; j < _layers[i].Count; j++)
          {
            _layers[i][j].Y = (j + 1) * step + margin;
          }
        }
        else
        {
          // A single neuron goes to the vertical middle, for example 4 + 392 / 2 = 200.
          _layers[i][0].Y = margin + usableHeight / 2;
        }
      }
    }
  }
}
