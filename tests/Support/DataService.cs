using System;
using System.IO;
using NkService;

namespace SylaBex.Tests
{
    /// <summary>
    /// Starts the data web service stand-in, on fresh seed tables, at the address in the test's App.config.
    /// </summary>
    public abstract class WithDataService : IDisposable
    {
        protected readonly NkServer Service = new NkServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));

        protected WithDataService()
        {
            Service.Start(8733);
        }

        public virtual void Dispose()
        {
            Service.Stop();
        }
    }
}
