// Stand-in for the ComponentFactory.Krypton.Toolkit library: KryptonMessageBox.Show shows a
// standard Windows Forms MessageBox and returns its result.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
