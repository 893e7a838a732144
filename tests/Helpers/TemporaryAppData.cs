using System;
using System.IO;

namespace AlbeTia.Tests.Helpers
{
    /// <summary>
    /// Points the roaming AppData folder (under Mono, $XDG_CONFIG_HOME), where the settings files
    /// go, at a new temporary folder for one test, and puts it back afterwards.
    /// </summary>
    public abstract class TemporaryAppData : IDisposable
    {
        protected readonly string appData = Path.Combine(Path.GetTempPath(), "appdata-" + Guid.NewGuid().ToString("N"));
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        protected TemporaryAppData()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
        }

        public virtual void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            if (Directory.Exists(appData)) Directory.Delete(appData, true);
        }
    }
}
