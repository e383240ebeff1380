/*
 * Wraps provider info for display by name, with a shared sentinel that has no info, and compares
 * items by provider identity instead of by reference.
 */
using System;

namespace VpxClient.Ovf.OvfConsumer.vService.UI {
   public class ProviderItem {
      private String mName;
      private Vsm.ProviderInfo mInfo;

      public Vsm.ProviderInfo Info {
         get { return mInfo; }
      }

      public static readonly ProviderItem NoProvider = new ProviderItem("<No Provider>");

      public ProviderItem(Vsm.ProviderInfo info) {
         this.mInfo = info;
         this.mName = mInfo.Name;
      }
      private ProviderItem(String name) {
         this.mInfo = null;
         this.mName = name;
      }

      public override String ToString() {
         return mName;
      }

      /// <summary>
      /// Two items are equal when both lack info, or when both EntityKey and Id match; display
      /// names play no part in the comparison.
      /// </summary>
      public override bool Equals(object obj) {
         ProviderItem other = obj as ProviderItem;

         if (other == null) {
            return false;
         }
         if (other.Info == null) {
            return this.mInfo == null;
         }
         if (this.mInfo == null) {
            return false;
         }
         return ((other.Info.EntityKey == this.mInfo.EntityKey) && (other.Info.Id == this.mInfo.Id));
      }

      /// <summary>
      /// Items with info hash by adding the EntityKey and Id hashes, the same two fields Equals
      /// compares.
      /// </summary>
      public override int GetHashCode() {
         if (this.mInfo == null) {
            return this.mName.GetHashCode();
         }
         return this.mInfo.EntityKey.GetHashCode() + this.mInfo.Id.GetHashCode();
      }
   }

}
