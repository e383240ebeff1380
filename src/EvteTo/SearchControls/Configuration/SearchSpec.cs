using System.Collections;
using System.Collections.Generic;
using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// Root of the search configuration: the object types, their shared icon list and the factory
   /// that creates config entities.
   /// </summary>
   public class SearchSpec {

      readonly IList<SearchObjectType> mObjectTypes = new List<SearchObjectType>();
      IconList mIconList;
      ConfigFactory _factory;

      /// <summary>
      /// Creates new instance of the class.
      /// </summary>
      public SearchSpec() { }

      /// <summary>
      /// Creates new instance of the class and set the factory specify much of the inner structure of the search specification.
      /// </summary>
      /// <param name="factory">Factory used in generation of the inner structure.</param>
      public SearchSpec(ConfigFactory factory) {
         _factory = factory;
      }

      /// <summary>
      ///    Collection of SearchObjectTypeInfo that this config spec contains
      /// </summary>
      public IList<SearchObjectType> ObjectTypes {
         // The live list. Callers add object types to it directly.
         get { return mObjectTypes; }
      }

      /// <summary>
      ///   ImageList with all the images used in the process of configuration
      /// </summary>
      public IconList IconList {
         // Must be assigned before any object type calls SetIcon.
         get { return mIconList; }
         set { mIconList = value; }
      }

      /// <summary>
      /// Factory, needed much of the inner structure of the search specification.
      /// </summary>
      public ConfigFactory Factory {
         get { return _factory; }
         // Private, so only the constructor and NewInstance can set the factory.
         private set { _factory = value; }
      }

      /// <summary>
      /// The parameterless constructor leaves Factory null. Here the factory is set after
      /// construction because it needs the spec instance itself.
      /// </summary>
      public static SearchSpec NewInstance() {
         var ss = new SearchSpec();
         ss.Factory = Common.Utils.CreateConfigFactory(ss);
         return ss;
      }
   }
}
