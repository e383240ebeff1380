/*
 * Wraps a provider query result so a list control can display it by its provider's name, with a
 * shared sentinel item that stands for choosing no provider.
 */
using System;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.EditDependency {
   public class QueryProvidersResultItem {
      private String mName;
      private Vsm.VServiceManager.QueryProvidersResult mResult;

      public Vsm.VServiceManager.QueryProvidersResult Result {
         get { return mResult; }
      }
      /// <summary>
      /// The sentinel is built by the private constructor, so its Result is null and callers must
      /// check for it before reading provider details.
      /// </summary>
      public static readonly QueryProvidersResultItem NoProvider = new QueryProvidersResultItem("<No Provider>");

      public QueryProvidersResultItem(Vsm.VServiceManager.QueryProvidersResult result) {
         this.mResult = result;
         this.mName = result.ProviderInfo.Name;
      }
      private QueryProvidersResultItem(String name) {
         this.mResult = null;
         this.mName = name;
      }

      public override String ToString() {
         return mName;
      }
   }
   
}
