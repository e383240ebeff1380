// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for USB target info. It derives from the TargetInfo builder, so Name can be
   /// reached from it along with the members added here.
   /// </summary>
   public class UsbInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.UsbInfo);
      public UsbInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path, typed as UsbInfo.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.UsbInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.UsbInfo(MirroredType, ""); }
      }
      /// <summary>
      /// This string leaf ends in "description"; PhysicalPath below follows the same pattern.
      /// </summary>
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PhysicalPath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "physicalPath", typeof(string)); }
      }
      /// <summary>
      /// The member name has a trailing underscore, but the path uses the server name "speed". Its
      /// value type is QuabeVia.StringArray, so it is a leaf whose value is an array, not an array
      /// builder.
      /// </summary>
      public global::QuabeVia.PropertyPath Speed_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "speed", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Summary continues into the Host.Summary builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Summary Summary {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
   }
   /// <summary>
   /// Array form, with only Length.
   /// </summary>
   public class UsbInfoArray : global::VmomiSupport.PropertyContainer {
      public UsbInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
