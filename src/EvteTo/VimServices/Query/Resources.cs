/*
 * Looks up localized metadata strings from the embedded Strings resources of this assembly.
 */
using System.Reflection;
using System.Resources;
using System.Text;

namespace EvteTo.VimServices.Query {
    public class Resources {
        private static string sMetadataBaseName = "EvteTo.VimServices.Query.Impl.Data.Strings";

        static ResourceManager sResources = new ResourceManager(
            sMetadataBaseName, Assembly.GetExecutingAssembly());

        /// <summary>
        /// Uses the current UI culture and returns null when no resource has the given name.
        /// </summary>
        public static string GetMetadataString(string name) {
            return sResources.GetString(name);
        }
    }
}
