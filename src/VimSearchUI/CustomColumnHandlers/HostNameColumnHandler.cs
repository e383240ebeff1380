#region Using directives
using EvteTo.CustomControls;

using EvteTo.SearchControls.Configuration;

using VimSearchUI.Formatting;
using VimSearchUI.Result;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles the HostSystem.Name for a host row.
   /// with display of an image and formatted text.
   /// </summary>
   internal class HostNameColumnHandler : NameColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column.</param>
      public HostNameColumnHandler(string columnTitle)
         : base(columnTitle, FormattingFactory.CreateFormatter(SearchableType.Host))
      {
         // Nothing to do
      }
      #endregion
   }
}
