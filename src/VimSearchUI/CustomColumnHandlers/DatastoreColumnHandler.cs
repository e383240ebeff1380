/*
 * Builds a name column handler whose cell text comes from the formatter the factory creates for
 * datastores.
 */
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Formatting;

namespace VimSearchUI.CustomColumnHandlers
{
   class DatastoreColumnHandler : NameColumnHandler
   {
      public DatastoreColumnHandler(string columnTitle) : 
         base(columnTitle, FormattingFactory.CreateFormatter(SearchableType.Datastore)) { }
   }
}
