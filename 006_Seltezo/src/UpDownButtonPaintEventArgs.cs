using System.Windows.Forms;

namespace Seltezo
{
	/// <summary>
	/// Handler signature for custom painting of the tab strip's scroll arrow buttons.
	/// </summary>
	public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);
}
