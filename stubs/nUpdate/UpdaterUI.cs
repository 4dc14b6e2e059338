// Stand-in for the nUpdate library: UpdaterUI.ShowUserInterface searches no update server and
// shows nothing (there is no update server to rebuild), as when no update is found.
using System.Threading;

namespace nUpdate.Updating
{
    public class UpdaterUI
    {
        public UpdaterUI(UpdateManager manager, SynchronizationContext context, bool useHiddenSearch, bool showErrorsOnSearch, bool flag)
        {
        }

        /// <summary>
        /// Returns at once: no search, no window.
        /// </summary>
        public void ShowUserInterface()
        {
        }
    }
}
