/*
 * Declares a callback delegate that receives a single text message.
 */
using System.Windows.Forms;

namespace SylaBex.Attendance.Screen
{
    public delegate void OnDataArrivalEventHandler(string message);
}
