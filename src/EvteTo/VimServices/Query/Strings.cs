using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// The localized texts of the query service client, read from the embedded string table.
    ///
    /// Not for external use.
    /// </summary>
    internal class Strings {
        static readonly StringResourceRepository sResources =
            new StringResourceRepository("EvteTo.VimServices.Query.Strings", typeof(Strings).Assembly);

        /// <summary>
        /// Format; {0} is the query string of the resource.
        /// </summary>
        internal static string ResourceLookupError {
            get { return sResources.GetString("ResourceLookupError"); }
        }

        /// <summary>
        /// Format; {0} is the URL of the query service.
        /// </summary>
        internal static string AuthTicketError {
            get { return sResources.GetString("AuthTicketError"); }
        }

        internal static string LoginError {
            get { return sResources.GetString("LoginError"); }
        }
    }
}
