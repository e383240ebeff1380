/*
 * Holds what one topology update did: the sending Topology and three lists of entities added,
 * modified and removed, fixed at construction and exposed through getter-only properties.
 */
using System.Collections.Generic;
using Vmomi;

namespace VmomiSupport.Inventory {
   /// <summary>
   /// The entities one batch of updates added, changed (values or place) or removed.
   /// </summary>
   public class TopologyChangeEventArgs {
      private readonly Topology mSender;
      private readonly IList<ManagedEntity> mAdded;
      private readonly IList<ManagedEntity> mModified;
      private readonly IList<ManagedEntity> mRemoved;

      /// <summary>
      /// The lists are kept by reference, not copied, so later changes to them are visible to every
      /// handler; none are checked for null.
      /// </summary>
      internal TopologyChangeEventArgs(Topology sender, IList<ManagedEntity> added, IList<ManagedEntity> modified,
            IList<ManagedEntity> removed) {
         mSender = sender;
         mAdded = added;
         mModified = modified;
         mRemoved = removed;
      }

      public Topology Sender {
         get { return mSender; }
      }

      public IList<ManagedEntity> EntitiesAdded {
         get { return mAdded; }
      }

      public IList<ManagedEntity> EntitiesModified {
         get { return mModified; }
      }

      public IList<ManagedEntity> EntitiesRemoved {
         get { return mRemoved; }
      }
   }
}
