// Stand-in for the maker's TGMTcontrols library (not served by any registry): BaseForm, the
// Form that FormSelect derives from. It adds nothing: the derived form keeps its own
// components, InitializeComponent and Dispose.
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class BaseForm : Form
    {
    }
}
