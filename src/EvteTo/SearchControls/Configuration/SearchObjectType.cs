using System;
using System.Drawing;

namespace EvteTo.SearchControls.Configuration {
   public enum SearchableType {
      VM,
      Host,
      Datastore,
      Network,
      VMFolder,
      HostFolder,
      Datacenter,
      Cluster,
      ResourcePool,
      /// <summary>
      /// MoreOptions and Everything are listed alongside the inventory kinds in the same enum.
      /// </summary>
      MoreOptions,
      Everything
   }

   /// <summary>
   /// A searchable type owns the properties offered in advanced search for that type.
   /// </summary>
   public interface SearchObjectType : PropertyOwner {
      /// <summary>
      /// Gets the object type
      /// </summary>
      /// <remarks>See <see cref="SearchableType"/> </remarks>
      SearchableType Type {
         // This is get-only, so the type is fixed once the object exists.
         get;
      }

      /// <summary>
      /// Gets or sets the default search text
      /// </summary>
      string DefaultSearchText {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the title
      /// </summary>
      string Title {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the object icon
      /// </summary>
      /// <remarks>The object takes ownership of the icon. Do not dispose</remarks>
      int IconIndex {
         // This is an index into an IconList, not an image.
         get;
         set;
      }

      /// <summary>
      /// Gets or sets a toggle to indicate if this is the default search type
      /// </summary>
      bool Default {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets a toggle indicating if empty search is allowed
      /// </summary>
      bool AllowEmptySearch {
         // This toggle indicates whether a search may run with empty search text.
         get;
         set;
      }

      /// <summary>
      /// This sets the icon from an image and a transparent color instead of an index.
      /// </summary>
      void SetIcon(Image icon, Color transparentColor);
   }
}
