// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for a VM's tools config. Every member is a leaf with a nullable value type, so
   /// each reported value admits null.
   /// </summary>
   public class ToolsConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType returns this type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ToolsConfigInfo);
      public ToolsConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path; each member appends _Resolver and its server name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ToolsConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ToolsConfigInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The five before/after flags all use bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath AfterPowerOn {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "afterPowerOn", typeof(bool?)); }
      }
      /// <summary>
      /// Same pattern: the path ends in "afterResume", with value type bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath AfterResume {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "afterResume", typeof(bool?)); }
      }
      /// <summary>
      /// The path ends in "beforeGuestReboot", with value type bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath BeforeGuestReboot {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "beforeGuestReboot", typeof(bool?)); }
      }
      /// <summary>
      /// The path ends in "beforeGuestShutdown", with value type bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath BeforeGuestShutdown {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "beforeGuestShutdown", typeof(bool?)); }
      }
      /// <summary>
      /// The path ends in "beforeGuestStandby", with value type bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath BeforeGuestStandby {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "beforeGuestStandby", typeof(bool?)); }
      }
      /// <summary>
      /// The value type is int?, not string, so the reported version is a nullable number.
      /// </summary>
      public global::QuabeVia.PropertyPath ToolsVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsVersion", typeof(int?)); }
      }
   }
   /// <summary>
   /// Array form, with only Length.
   /// </summary>
   public class ToolsConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public ToolsConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
