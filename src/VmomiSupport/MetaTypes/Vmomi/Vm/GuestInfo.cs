// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class GuestInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The MirroredType here names the outer server type. The nested NicInfo below declares its
      /// own field, which hides this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.GuestInfo);
      public GuestInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath HostName {
         // Typed string. NicInfo also has an IpAddress member, but there it is typed StringArray.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IpAddress {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo.NicInfoArray Net {
         // Returns the nested NicInfoArray container, not a single NicInfo, so from here only
         // Length can be reached. The step name "net" is appended like any other.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo.NicInfoArray(this._Provider, this._Path + this._Resolver + "net"); }
      }
      public global::QuabeVia.PropertyPath ToolsRunningStatus_ {
         // Typed string, although ToolsStatus_ below uses an enum.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsRunningStatus", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ToolsStatus_ {
         // The only leaf here whose value type is an enum: the nullable
         // Vmomi.Vm.GuestInfo.ToolsStatus. Its wire name drops the underscore.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsStatus", typeof(global::Vmomi.Vm.GuestInfo.ToolsStatus?)); }
      }
      public global::QuabeVia.PropertyPath ToolsVersionStatus2 {
         // There is no underscore in this property name, and the wire name "toolsVersionStatus2"
         // keeps its trailing digit.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsVersionStatus2", typeof(string)); }
      }
      /// <summary>
      /// A nested mirror with its own MirroredType field, which hides the outer one of the same
      /// name. GetMyType here therefore reports Vmomi.Vm.GuestInfo.NicInfo, not GuestInfo.
      /// </summary>
      public class NicInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.GuestInfo.NicInfo);
         public NicInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo.NicInfo PropertyPath {
            // A root for NicInfo alone: its path starts at "" rather than under a GuestInfo "net"
            // step.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo.NicInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Connected {
            // Typed plain bool, not bool? as in FlagInfo.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connected", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath IpAddress {
            // Same name as the outer IpAddress, but the value type is StringArray instead of
            // string.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(global::QuabeVia.StringArray)); }
         }
      }
      /// <summary>
      /// When reached through Net, its Length appends "length" to the path that Net built, giving
      /// the outer path + _Resolver + "net" + _Resolver + "length".
      /// </summary>
      public class NicInfoArray : global::VmomiSupport.PropertyContainer {
         public NicInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// An array container for GuestInfo itself, with only Length.
   /// </summary>
   public class GuestInfoArray : global::VmomiSupport.PropertyContainer {
      public GuestInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
