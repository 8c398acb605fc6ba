using System.Windows.Forms;

namespace Seltezo
{
	/// <summary>
	/// The renderer of the program's tool strips.
	/// </summary>
	public class ProfessionalToolStripRendererEx : ToolStripProfessionalRenderer
	{
	}
}
