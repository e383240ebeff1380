/*
 * Combines the text, focus, drop-down, enable, flat and refresh views into one search widget,
 * which also shows a type image and starts a search from simple criteria.
 */
using System.Drawing;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;

namespace EvteTo.SearchControls.Views {
   /// <summary>
   /// Summary description for ISearchWidgetView.
   /// </summary>
   public interface ISearchWidgetView : IControlView, ISearchableView, IEnableView,
      IComboView, IFlatView, ITextView, IFocusView, IRefreshingView
   {
      bool SupportAdditionalTypes {
         get;
		 set;
      }

      Image TypeImage {
         get;
		 set;
      }

      void StartSearch( SimpleSearchCriteria criteria );

      void ChangeObjectType(SearchObjectType objectType);
   }
}
