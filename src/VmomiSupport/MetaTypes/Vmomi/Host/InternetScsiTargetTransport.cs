// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Describes paths into the server's InternetScsiTargetTransport object rather than holding its
   /// data; each accessor builds a fresh path object on every call, so nothing is cached or shared
   /// between calls.
   /// </summary>
   public class InternetScsiTargetTransport : global::VmomiSupport.MetaTypes.Vmomi.Host.TargetTransport {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.InternetScsiTargetTransport);
      public InternetScsiTargetTransport(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Supplies the base class with this wrapper's MirroredType, the server type captured once in
      /// the static field above.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiTargetTransport PropertyPath {
         // Root entry point with an empty path, so a chain such as PropertyPath.IScsiName yields
         // "" + _Resolver + "iScsiName", that is, the resolver followed by the member name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.InternetScsiTargetTransport(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath IScsiName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "iScsiName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Address {
         // Unlike IScsiName, this path carries the StringArray type, so whoever reads the path
         // sees a list of strings rather than a single string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "address", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class InternetScsiTargetTransportArray : global::VmomiSupport.PropertyContainer {
      public InternetScsiTargetTransportArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is built without a type argument, unlike the member paths, and it is the only
         // member this array wrapper offers.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
