#region Using directives
using EvteTo.CustomControls;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles a multiline column
   /// </summary>
   internal class MultilineColumnHandler : DefaultColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public MultilineColumnHandler(string columnTitle)
         : base(columnTitle)
      {
         // nothing to do
      }
      #endregion

      #region Public Interface
      /// <summary>
      /// Inits a ColumnHeader.
      /// Must be overridden by derived classes, since each type of column 
      /// needs different specializations
      /// </summary>
      /// <param name="columnHeader">The ColumnHeader to init</param>
      /// <param name="listView">The list view</param>
      public override void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView)
      {
         base.InitColumnHeader(columnHeader, listView);
         // The column is the same as the default one, except that the header allows cell text to
         // wrap across lines.
         columnHeader.HasMultiLineText = true;
      }
      #endregion
   }
}
