// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Datastore {
   /// <summary>
   /// Derives from StorageLabelCapability, so GetLabel, QueryInformation, AssociateDatastore and
   /// DissociateDatastore all work on it. It adds UpdateDescription and Destroy, which
   /// SystemLabelCapability lacks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomLabelCapability : global::Sps.Datastore.StorageLabelCapability {
      protected internal CustomLabelCapability() {
      }
      /// <summary>
      /// Puts the single description string, null included, into the argument array unchanged and
      /// invokes UpdateDescription. The call returns nothing to the caller.
      /// </summary>
      public void UpdateDescription(string description) {
         object[] args = new object[] {description};
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability.UpdateDescription, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateDescription(string description, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {description};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability.UpdateDescription, args);
      }
      /// <summary>
      /// Invokes Destroy with an empty argument array. No field of this handle is touched here.
      /// </summary>
      public void Destroy() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability.Destroy, args);
      }
      /// <summary>
      /// Takes the same empty arguments as the blocking Destroy plus the handler h, which is passed
      /// to InvokeMethod and not placed in the argument array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Destroy(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability.Destroy, args);
      }
   }
   /// <summary>
   /// Derives directly from ManagedObjectArray rather than StorageLabelCapabilityArray, so it
   /// cannot be passed where a StorageLabelCapabilityArray is expected.
   /// </summary>
   [System.Serializable]
   public class CustomLabelCapabilityArray : global::QuabeVia.ManagedObjectArray {
      public CustomLabelCapabilityArray() {
      }
      public CustomLabelCapabilityArray(int capacity) : base(capacity) {
      }
      public CustomLabelCapabilityArray(global::Sps.Datastore.CustomLabelCapability[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection into a new array before the base sees it. Elements are typed
      /// only as ManagedObject, so reading one that is not a CustomLabelCapability through the
      /// typed indexer throws InvalidCastException.
      /// </summary>
      public CustomLabelCapabilityArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator CustomLabelCapabilityArray(global::Sps.Datastore.CustomLabelCapability[] rhs) {
         return new CustomLabelCapabilityArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a get-only typed one. Code holding this object as a
      /// ManagedObjectArray still reaches the base indexer and gets no cast.
      /// </summary>
      public new global::Sps.Datastore.CustomLabelCapability this[int index] {
         get { return (global::Sps.Datastore.CustomLabelCapability)GetElement(index); }
      }
      public void Append(global::Sps.Datastore.CustomLabelCapability item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Datastore.CustomLabelCapability val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Datastore.CustomLabelCapability item) {
         Remove((object)item);
      }
   }
}
