using System.Drawing;
using System.Windows.Forms;

namespace Seltezo
{
	/// <summary>
	/// Handler signature for custom painting of the tab strip's scroll arrow buttons.
	/// </summary>
	public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);

	/// <summary>
	/// Argument of UpDownButtonPaintEventHandler: the graphics and clip of the arrow button paint.
	/// </summary>
	public class UpDownButtonPaintEventArgs : PaintEventArgs
	{
		public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect)
			: base(graphics, clipRect)
		{
		}
	}
}
