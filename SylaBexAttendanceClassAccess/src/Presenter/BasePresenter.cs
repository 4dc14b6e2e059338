/*
 * Caches the OU id list parsed from the registered license string, reading it again when the cache
 * is empty or a refresh is forced.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SylaBex.AttendanceClassAccess.Presenter
{
    public class BasePresenter
    {
        private IList<string> _CurrentOUID = null;

        public IList<string> GetCurrentOUID(bool sUpdate = false)
        {
            // Example: license "a,,b" yields ["a","b"]; an empty license stores null, so the next
            // call reads it again.
            if ((_CurrentOUID == null || _CurrentOUID.Count < 1) || sUpdate)
            {
                string s = RegisterHelper.GetRegisterLicense(true);
                IList<string> result = null;
                if (!string.IsNullOrEmpty(s))
                    result = s.Split(',').Where(p => p != null && p.Length > 0).ToList();
                _CurrentOUID = result;
                return result;
            }
            return _CurrentOUID;
        }
    }
}
