using QuabeVia;
using QuabeVia.Utils;

namespace VmomiSupport {
   /// <summary>
   /// A set of managed objects: each is held once.
   /// </summary>
   public class ManagedObjectSet : Set<ManagedObject> {
   }
}
