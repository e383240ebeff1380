// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Has four leaves, two single strings and two string arrays. None returns a builder, so a path
   /// through this type always ends here.
   /// </summary>
   public class IPAssignmentInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.IPAssignmentInfo);
      public IPAssignmentInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The trailing underscore is only in the C# name. The path segment is "ipAllocationPolicy",
      /// so renaming the property does not change the path.
      /// </summary>
      public global::QuabeVia.PropertyPath IpAllocationPolicy_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAllocationPolicy", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IpProtocol {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipProtocol", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SupportedAllocationScheme {
         // StringArray makes the whole list one leaf value, with no builder for single entries.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedAllocationScheme", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath SupportedIpProtocol {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedIpProtocol", typeof(global::QuabeVia.StringArray)); }
      }
   }
   /// <summary>
   /// Offers only Length, with no value type argument.
   /// </summary>
   public class IPAssignmentInfoArray : global::VmomiSupport.PropertyContainer {
      public IPAssignmentInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
