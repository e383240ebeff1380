using System;
using QuabeVia;
using QuabeVia.Utils;

namespace VmomiSupport.Providers {
   /// <summary>
   /// Base of the providers that give a set of elements about the objects of the given types
   /// under a container object.
   /// </summary>
   public abstract class ObjectSetProviderBase<TElement> {
      private readonly ManagedObject mContainer;
      private readonly Type[] mTypes;

      protected ObjectSetProviderBase(ManagedObject container, Type[] types) {
         mContainer = container;
         mTypes = types;
      }

      /// <summary>
      /// The object under which the objects are looked for.
      /// </summary>
      public ManagedObject Container {
         get { return mContainer; }
      }

      /// <summary>
      /// The types of the objects looked for.
      /// </summary>
      public Type[] Types {
         get { return mTypes; }
      }

      /// <summary>
      /// Looks the objects up now and gives their elements.
      /// </summary>
      public abstract ReadOnlySet<TElement> GetObjectSet();
   }
}
