using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls.Views {
   /// <summary>
   /// Summary description for ISearchPropertyView.
   /// </summary>
   public interface ISearchPropertyView : ICompositeView, IReadOnlyView, IFlatView {
      /// <summary>
      /// Returns the view used to select the search property
      /// </summary>
      ISelectPropertyView SelectPropertyView {
         get;
	  }

      /// <summary>
      /// Sets or Gets the associated criterion
      /// </summary>
      /// <value>Property and token information</value>
      PropertyCriterion Criterion {
         set;
         get;
      }

      /// <summary>
      /// Sets or Gets the object information
      /// </summary>
      /// <value>The object information</value>
      SearchObjectType ObjectTypeInfo {
         set;
		 get;
      }

      /// <summary>
      /// Sets or Gets a toggle indicating if the remove feature is available
      /// </summary>
      bool EnableRemove {
         get;
		 set;
      }

      /// <summary>
      /// Sets or Gets the toggle for input availability
      /// </summary>
      bool InputEnabled {
         get;
		 set;
      }

      /// <summary>
      /// This is get-only here.
      /// </summary>
      bool AllowSearch { get; }

      /// <summary>
      /// Allow multi row mode (vertical) or single line mode (horizontal)
      /// </summary>
      /// <value>Toggle for multi-line mode</value>
      bool MultiRowMode {
         // When true the rows are laid out vertically, and when false on a single horizontal line.
         get;
		 set;
      }

      /// <summary>
      /// Iscalled when tokens have been added, changed or removed
      /// </summary>
      void ArrangeLayout();
   }
}
