/*
 * Holds the on-screen neurons of one network layer and draws a straight line from each of its
 * neurons to each neuron of the next layer, using their X and Y.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows;

namespace NL
{
  class LayerUI : List<NeuronUI>
  {
    public LayerUIType Type { get; private set; }

    public LayerUI(int neuronCount, LayerUIType type)
    {
      for (int i = 0; i < neuronCount; i++)
      {
        this.Add(new NeuronUI());
      }

      Type = type;
    }

    private Line GetLine()
    {
      return new Line()
      {
        Stroke = new SolidColorBrush(Color.FromArgb(255, 150, 150, 150)),
        StrokeThickness = 1,
      };
    }

    /// <summary>
    /// The coordinates must already be set, because each line copies X and Y at call time; layers
    /// of 3 and 4 neurons give 12 lines.
    /// </summary>
    public void ShowLines(LayerUI nextLayer, Canvas canvas)
    {
      this.ForEach(p =>
        {
          nextLayer.ForEach(k =>
            {
              Line line = GetLine();

              line.X1 = p.X;
              line.Y1 = p.Y;
              line.X2 = k.X;
              line.Y2 = k.Y;

              canvas.Children.Add(line);
            });
        });

    }
  }
}
