/*
 * One neuron drawn as a filled circle on a WPF canvas, colored by its layer type and centered on
 * its X and Y.
 */
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;

namespace NL
{
  class NeuronUI
  {
    /// <summary>
    /// Raduis is used as the circle's full width and height, so half of it is subtracted to center
    /// the circle.
    /// </summary>
    public static int Raduis = 12;

    public double X { get; set; }
    public double Y { get; set; }
    public Ellipse Ellipse { get; set; }

    public NeuronUI()
    {
      Ellipse = new Ellipse();
      Ellipse.Height = Raduis;
      Ellipse.Width = Raduis;
    }

    public void SetColor(LayerUIType type)
    {
      SolidColorBrush defaultBrush = new SolidColorBrush(Color.FromArgb(255, 247, 85, 87));
      SolidColorBrush hiddenBrush = new SolidColorBrush(Color.FromArgb(255, 79, 120, 206));
      SolidColorBrush outputBrush = new SolidColorBrush(Color.FromArgb(255, 88, 150, 87));


      // Any type other than Hidden or Output, including Input, keeps the default brush.
      Brush br = defaultBrush;

      if (type == LayerUIType.Hidden)
      {
        br = hiddenBrush;
      }

      if (type == LayerUIType.Output)
      {
        br = outputBrush;
      }

      Ellipse.Fill = br;
      Ellipse.Stroke = br;
    }


    public void AddToCanvas(Canvas c)
    {
      c.Children.Add(Ellipse);
    }

    public void ShowEllipse()
    {
      // Raduis / 2 is integer division: 12 gives 6, so a neuron at (100, 50) gets its top-left
      // corner at (94, 44).
      Canvas.SetLeft(Ellipse, X - (Raduis / 2));
      Canvas.SetTop(Ellipse, Y - (Raduis / 2));
    }
  }
}
