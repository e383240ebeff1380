// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// The VM-level spec. Scalars are typed paths. Eula and the transport list are whole StringArray
   /// values. Product and property lead to spec containers for further navigation.
   /// </summary>
   public class VmConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.VmConfigSpec);
      public VmConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Eula {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eula", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Records bool?, so the value can be null, true or false.
      /// </summary>
      public global::QuabeVia.PropertyPath InstallBootRequired {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "installBootRequired", typeof(bool?)); }
      }
      /// <summary>
      /// Records int?, so an absent value appears as null rather than 0.
      /// </summary>
      public global::QuabeVia.PropertyPath InstallBootStopDelay {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "installBootStopDelay", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo IpAssignment {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo(this._Provider, this._Path + this._Resolver + "ipAssignment"); }
      }
      /// <summary>
      /// One path for the whole string list, like Eula. There is no per-entry addressing below
      /// "ovfEnvironmentTransport".
      /// </summary>
      public global::QuabeVia.PropertyPath OvfEnvironmentTransport {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ovfEnvironmentTransport", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Uses the spec container, matching VAppConfigSpec and not the info types.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductSpecArray Product {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductSpecArray(this._Provider, this._Path + this._Resolver + "product"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertySpecArray Property {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertySpecArray(this._Provider, this._Path + this._Resolver + "property"); }
      }
   }
   /// <summary>
   /// Only its length is addressable.
   /// </summary>
   public class VmConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public VmConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
