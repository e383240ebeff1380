using System.Collections.Generic;

namespace VmomiSupport {
   /// <summary>
   /// Told of the extensions registered with a server: those that came or changed, and the keys
   /// of those that went.
   /// </summary>
   public delegate void VcExtensionChangeListener(VcExtensionManager sender, IEnumerable<Vmomi.Extension> updatedExtensions,
      IEnumerable<string> removedExtensions);
}
