using System;
using QuabeVia.Utils;

namespace VmomiSupport.Providers {
   /// <summary>
   /// What a live provider hands its subscribers after each look-up: the set it found.
   /// </summary>
   public class ObjectSetEventArgs<TElement> : EventArgs {
      private readonly ReadOnlySet<TElement> mEntities;

      public ObjectSetEventArgs(ReadOnlySet<TElement> entities) {
         mEntities = entities;
      }

      public ReadOnlySet<TElement> Entities {
         get { return mEntities; }
      }
   }
}
