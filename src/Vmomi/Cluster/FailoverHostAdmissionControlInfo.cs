// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Extends DasAdmissionControlInfo with an optional list of per-host statuses. The list's
   /// element type and its wrapper are both nested inside this class.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FailoverHostAdmissionControlInfo : global::Vmomi.Cluster.DasAdmissionControlInfo {
      public static new global::Vmomi.Cluster.FailoverHostAdmissionControlInfo NewInstance() {
         return (global::Vmomi.Cluster.FailoverHostAdmissionControlInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo));
      }
      /// <summary>
      /// The trailing underscore is required because the nested class below is named HostStatus,
      /// and a member can't share that name. The FilteredAsAttribute string stays hostStatus.
      /// </summary>
      protected global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatusArray mHostStatus_;
      [global::QuabeVia.FilteredAsAttribute("hostStatus")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatusArray HostStatus_ {
         get { return this.mHostStatus_; }
         set { this.mHostStatus_ = value; }
      }
      /// <summary>
      /// Host and Status both lack an OptionalAttribute, so every entry pairs one host with one
      /// status. Status uses the type nested in Vmomi.ManagedEntity.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostStatus : global::Vmomi.DynamicData {
         public static new global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus NewInstance() {
            return (global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus));
         }
         protected global::Vmomi.HostSystem mHost;
         protected global::Vmomi.ManagedEntity.Status mStatus;
         [global::QuabeVia.FilteredAsAttribute("host")]
         public global::Vmomi.HostSystem Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("status")]
         public global::Vmomi.ManagedEntity.Status Status {
            get { return this.mStatus; }
            set { this.mStatus = value; }
         }
      }
      /// <summary>
      /// Outside code reaches this wrapper only by its nested path,
      /// FailoverHostAdmissionControlInfo.HostStatusArray, which is also the type of HostStatus_
      /// above.
      /// </summary>
      [System.Serializable]
      public class HostStatusArray : global::QuabeVia.ArrayObject {
         public HostStatusArray() {
         }
         public HostStatusArray(int capacity) : base(capacity) {
         }
         public HostStatusArray(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus[] c) : base(c) {
         }
         /// <summary>
         /// Converting a HostStatus[] builds a new wrapper around it through the base constructor.
         /// A new wrapper is created on every conversion.
         /// </summary>
         public static implicit operator HostStatusArray(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus[] rhs) {
            return new HostStatusArray(rhs);
         }
         public new global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus this[int index] {
            // The cast back to HostStatus throws InvalidCastException if the base holds an element
            // of another type at this index.
            get { return (global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus)GetElement(index); }
         }
         public void Append(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus val) {
            // The cast to object binds to the inherited Insert, so the typed overload doesn't call
            // itself.
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus item) {
            Remove((object)item);
         }
      }
   }
}
