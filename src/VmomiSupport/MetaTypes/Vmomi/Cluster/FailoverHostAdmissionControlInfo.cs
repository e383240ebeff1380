// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.FailoverHostAdmissionControlInfo as a subclass of
   /// DasAdmissionControlInfo, so it inherits whatever accessors that base provides. Per-host
   /// status records are nested inside it.
   /// </summary>
   public class FailoverHostAdmissionControlInfo : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo);
      public FailoverHostAdmissionControlInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The trailing underscore avoids a clash with the nested class HostStatus, because C# does
      /// not allow a member to share a nested type's name. The getter returns the nested container
      /// for the list.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatusArray HostStatus_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatusArray(this._Provider, this._Path + this._Resolver + "hostStatus"); }
      }
      /// <summary>
      /// A nested record mirror with its own root. HostStatus.PropertyPath starts from an empty
      /// path, independent of any enclosing instance.
      /// </summary>
      public class HostStatus : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// A separate static field from the outer class's MirroredType. GetMyType here returns the
         /// nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus);
         public HostStatus(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            // Host returns a HostSystem node, so a path can continue into the host.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
         }
         public global::QuabeVia.PropertyPath Status {
            // Typed by the non-nullable ManagedEntity.Status enum, unlike the nullable enums used
            // in the DRS and DPM mirrors.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "status", typeof(global::Vmomi.ManagedEntity.Status)); }
         }
      }
      public class HostStatusArray : global::VmomiSupport.PropertyContainer {
         public HostStatusArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Worked path: from the outer root, HostStatus_.Length yields the root's _Resolver,
            // then "hostStatus", then the container's _Resolver, then "length".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Only Length is offered; no element can be selected.
   /// </summary>
   public class FailoverHostAdmissionControlInfoArray : global::VmomiSupport.PropertyContainer {
      public FailoverHostAdmissionControlInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
