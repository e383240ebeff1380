// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Root of device option paths, with VirtualControllerOption deriving from it. Members that
   /// return option nodes (BoolOption, ChoiceOption, IntOption) let the chain continue. Members
   /// that return PropertyPath end it with a declared value type.
   /// </summary>
   public class VirtualDeviceOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The server type this node stands for. It is returned by GetMyType and given to the root
      /// node built by PropertyPath.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDeviceOption);
      public VirtualDeviceOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption AutoAssignController {
         // Returns a BoolOption node instead of a bool leaf, so the chain continues below
         // "autoAssignController".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "autoAssignController"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOptionArray BackingOption_ {
         // The path segment is "backingOption" without the trailing underscore. The plain name
         // BackingOption is already taken in this class by the nested type, and C# does not let a
         // member share a nested type's name. The array node returned offers only Length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOptionArray(this._Provider, this._Path + this._Resolver + "backingOption"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption ConnectOption_ {
         // The segment is "connectOption"; the nested type ConnectOption holds the plain name. The
         // result is a single ConnectOption node, not an array node.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption(this._Provider, this._Path + this._Resolver + "connectOption"); }
      }
      public global::QuabeVia.PropertyPath ControllerType {
         // The leaf's value type is declared as System.Type, and the Type leaf below is declared
         // the same way.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "controllerType", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath DefaultBackingOptionIndex {
         // A nullable int leaf. By contrast, Deprecated and PlugAndPlay below are plain bool
         // leaves.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultBackingOptionIndex", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath Deprecated {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deprecated", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath PlugAndPlay {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "plugAndPlay", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
      }
      /// <summary>
      /// Base node of backing option paths, from which FileBackingOption and URIBackingOption
      /// derive. It declares no instance member of its own.
      /// </summary>
      public class BackingOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption);
         public BackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption(MirroredType, ""); }
         }
      }
      public class BackingOptionArray : global::VmomiSupport.PropertyContainer {
         public BackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Counterpart of ConnectInfo. Here AllowGuestControl and StartConnected return BoolOption
      /// nodes instead of bool leaves, so a path can go on into their members.
      /// </summary>
      public class ConnectOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption);
         public ConnectOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption AllowGuestControl {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "allowGuestControl"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption StartConnected {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "startConnected"); }
         }
      }
      /// <summary>
      /// An array node for connect options that offers only the untyped Length leaf.
      /// </summary>
      public class ConnectOptionArray : global::VmomiSupport.PropertyContainer {
         public ConnectOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds no member to BackingOption. Paths through it differ from BackingOption only in the
      /// type GetMyType reports.
      /// </summary>
      public class FileBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption);
         public FileBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption(MirroredType, ""); }
         }
      }
      public class FileBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public FileBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class URIBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption);
         public URIBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption Directions {
            // Returns a ChoiceOption node, so the path continues below "directions" into that
            // option type's members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption(this._Provider, this._Path + this._Resolver + "directions"); }
         }
      }
      public class URIBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public URIBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// An array of device options with only the Length leaf and no indexer.
   /// </summary>
   public class VirtualDeviceOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualDeviceOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
