// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class DeviceRuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Mirrored server type, used by GetMyType and the static root.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.DeviceRuntimeInfo);
      public DeviceRuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new root on each read from MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Typed plain int rather than int?, unlike the nullable device paths;
      /// DeviceRuntimeInfoArray's indexer also reads the Key of the Vmomi object to build element
      /// paths.
      /// </summary>
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
      }
      /// <summary>
      /// Returns a nested meta node, not a leaf. The node is built with pp set to _Path, _Resolver
      /// and runtimeState, and its own accessors then append their _Resolver and segment. So
      /// RuntimeState.VmDirectPathGen2Active ends in runtimeState, a resolver, then
      /// vmDirectPathGen2Active.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState RuntimeState {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState(this._Provider, this._Path + this._Resolver + "runtimeState"); }
      }
      /// <summary>
      /// Nested meta type reached through RuntimeState; it derives from the DynamicData meta class
      /// directly.
      /// </summary>
      public class VirtualEthernetCardRuntimeState : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer DeviceRuntimeInfo.MirroredType inside this nested class, so GetMyType
         /// here reports the nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState);
         public VirtualEthernetCardRuntimeState(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Roots a path at the nested type alone, starting from an empty pp instead of from
         /// runtimeState.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState(MirroredType, ""); }
         }
         /// <summary>
         /// Typed plain bool, not bool?.
         /// </summary>
         public global::QuabeVia.PropertyPath VmDirectPathGen2Active {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2Active", typeof(bool)); }
         }
         /// <summary>
         /// Typed string.
         /// </summary>
         public global::QuabeVia.PropertyPath VmDirectPathGen2InactiveReasonExtended {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2InactiveReasonExtended", typeof(string)); }
         }
         /// <summary>
         /// The member name ends in an underscore but the segment does not, so renaming the member
         /// leaves the path unchanged; the value type is QuabeVia.StringArray.
         /// </summary>
         public global::QuabeVia.PropertyPath VmDirectPathGen2InactiveReasonOther_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2InactiveReasonOther", typeof(global::QuabeVia.StringArray)); }
         }
         /// <summary>
         /// Follows the same pattern as VmDirectPathGen2InactiveReasonOther_: the underscore
         /// appears only in the member name, and StringArray is the type.
         /// </summary>
         public global::QuabeVia.PropertyPath VmDirectPathGen2InactiveReasonVm_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2InactiveReasonVm", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class VirtualEthernetCardRuntimeStateArray : global::VmomiSupport.PropertyContainer {
         public VirtualEthernetCardRuntimeStateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DeviceRuntimeInfoArray : global::VmomiSupport.PropertyContainer {
      public DeviceRuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is _Path plus QK(key.Key), with no _Resolver, keyed by the same Key that
      /// the Key path reads.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo this[global::Vmomi.Vm.DeviceRuntimeInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Length carries no type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
