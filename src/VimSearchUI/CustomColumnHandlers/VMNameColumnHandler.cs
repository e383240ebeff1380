#region Using directives
using EvteTo.CustomControls;

using EvteTo.SearchControls.Configuration;

using VimSearchUI.Formatting;
using VimSearchUI.Result;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles the vm.name for a vm row.
   /// with display of an image and formatted text.
   /// </summary>
   internal class VMNameColumnHandler : NameColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column.</param>
      public VMNameColumnHandler(string columnTitle)
         : base(columnTitle, FormattingFactory.CreateFormatter(SearchableType.VM))
      {
         // nothing to do
      }
      #endregion
   }
}
