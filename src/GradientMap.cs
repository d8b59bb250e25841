/*
 * Maps an integer from 0 to 100 to a color on a green-to-red gradient, which is drawn once into a
 * 101-pixel-wide bitmap at construction.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NL
{
  class GradientMap
  {
    private Bitmap _map;

    public GradientMap()
    {
      CreateGradientMap();
    }

    private void CreateGradientMap()
    {
      using (LinearGradientBrush br = new LinearGradientBrush(new Point(0, 0),
                                                       new Point(101, 0),
                                                       Color.Green,
                                                       Color.Red))
      {
        _map = new Bitmap(101, 10, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(_map))
          g.FillRectangle(br, new Rectangle(new Point(0, 0), new Size(101, 10)));
      }
    }

    public Color GetColor(int value)
    {
      // Out-of-range values return white instead of reaching GetPixel: 101 gives white, while 100
      // reads the rightmost, reddest column.
      if (value < 0 || value > 100)
      {
        return Color.White;
      }

      // Row 5 is the middle of the 10-pixel strip, and every row holds the same horizontal
      // gradient.
      return _map.GetPixel(value, 5);
    }
  }
}
