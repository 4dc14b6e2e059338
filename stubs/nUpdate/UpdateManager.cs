// Stand-in for the nUpdate library: UpdateManager only takes its settings. There is no update
// server to rebuild, so nothing is ever searched or downloaded.
using System;
using System.Globalization;

namespace nUpdate.Updating
{
    public class UpdateManager
    {
        public UpdateManager(Uri updateConfigurationFileUri, string publicKey, CultureInfo languageCulture, Version currentVersion)
        {
        }
    }
}
