// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Holds paths to one CPUID result. Level is typed int, while the four register fields and
   /// Vendor are declared with string as their value type.
   /// </summary>
   public class CpuIdInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.CpuIdInfo);
      public CpuIdInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Level {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "level", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Eax {
         // The register segments are just the lowercase register names. Which CpuIdInfo they
         // belong to comes from the path prefix of the instance they are read on.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eax", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Ebx {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ebx", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Ecx {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ecx", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Edx {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "edx", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Vendor {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendor", typeof(string)); }
      }
   }
   /// <summary>
   /// Container that offers only Length, so individual CpuIdInfo entries cannot be addressed
   /// through it.
   /// </summary>
   public class CpuIdInfoArray : global::VmomiSupport.PropertyContainer {
      public CpuIdInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
