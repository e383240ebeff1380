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

        /// <summary>
        /// The client assembly that serves a server offering the given clients.xml (null for none).
        /// In Minimal mode only the running client is looked at, so it is the running client's.
        /// </summary>
        public static string GetClientAssemblyPath(string clientsXml)
        {
            Assembly client = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return Path.Combine(_clientDirectory ?? Path.GetDirectoryName(client.Location), Path.GetFileName(client.Location));
        }
    }
}
