// Stand-in for the OutlookStyleControls library's OutlookBar. The program declares a field of
// this type and uses no member of its own, so it is a plain Control.
using System.Windows.Forms;

namespace OutlookStyleControls
{
	public class OutlookBar : Control
	{
	}
}
