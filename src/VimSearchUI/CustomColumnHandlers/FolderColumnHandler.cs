/*
 * Builds a name column handler whose cell text comes from the formatter the factory creates for VM
 * folders.
 */
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Formatting;

namespace VimSearchUI.CustomColumnHandlers
{
   class FolderColumnHandler : NameColumnHandler
   {
      public FolderColumnHandler(string columnTitle) : 
         base(columnTitle, FormattingFactory.CreateFormatter(SearchableType.VMFolder)) { }
   }
}
