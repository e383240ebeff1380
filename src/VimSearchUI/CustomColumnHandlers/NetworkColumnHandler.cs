using EvteTo.SearchControls.Configuration;
using VimSearchUI.Formatting;

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Name column for networks, using the network formatter.
   /// </summary>
   class NetworkColumnHandler : NameColumnHandler
   {
      public NetworkColumnHandler(string columnTitle) : 
         base(columnTitle, FormattingFactory.CreateFormatter(SearchableType.Network)) { }
   }
}
