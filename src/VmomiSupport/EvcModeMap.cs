using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// The server's EVC modes by key. A key it does not list (or none) gives a mode without a
   /// label, which the views show as not applicable.
   /// </summary>
   public class EvcModeMap : Map<string, EVCMode> {
      public new EVCMode this[string key] {
         get {
            EVCMode mode = key != null ? base[key] : null;
            return mode ?? EVCMode.NewInstance();
         }
         set { base[key] = value; }
      }
   }
}
