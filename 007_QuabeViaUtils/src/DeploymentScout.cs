using System;
using System.IO;
using System.Reflection;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Finds where the client is deployed. Init runs once at start-up, before the login; in
    /// Minimal mode it looks only at the running client itself.
    /// </summary>
    public static class DeploymentScout
    {
        public enum InitMode
        {
            Minimal
        }

        private static string _clientDirectory;

        public static void Init(InitMode mode)
        {
            Assembly client = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            _clientDirectory = Path.GetDirectoryName(client.Location);
            Log.Trace("DeploymentScout (" + mode + "): client in " + _clientDirectory);
        }
    }
}
