// Stand-in for the ComponentFactory.Krypton.Toolkit library: KryptonForm, the base of the
// program's forms, is a plain Windows Forms Form here.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
    }
}
