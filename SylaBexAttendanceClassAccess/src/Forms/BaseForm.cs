/*
 * Common base form deriving from KryptonForm; it adds no members of its own.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace SylaBex.AttendanceClassAccess.Forms
{
    public class BaseForm : KryptonForm
    {

    }
}
