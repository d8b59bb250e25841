/*
 * A panel that draws a one-pixel frame in the visual-style text-box border color, then does its
 * normal painting.
 */
namespace NL
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	internal class BorderPanel : Panel
	{
		private Pen _pen;

		public BorderPanel()
		{
			_pen = new Pen(VisualStyleInformation.TextControlBorder);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Width and height shrink by one because DrawRectangle covers one pixel past the given
			// size; without this, the right and bottom edges would fall outside the client area.
			Rectangle r = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
			e.Graphics.DrawRectangle(_pen, r);

			base.OnPaint(e);
		}

	}

}
