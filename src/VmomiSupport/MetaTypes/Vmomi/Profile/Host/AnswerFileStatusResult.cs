// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   /// <summary>
   /// This type holds a timestamp, a host reference and a status string. Only CheckedTime and
   /// Status are typed leaves.
   /// </summary>
   public class AnswerFileStatusResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.AnswerFileStatusResult);
      public AnswerFileStatusResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.AnswerFileStatusResult PropertyPath {
         // This is the root instance, with MirroredType as the provider and an empty path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.AnswerFileStatusResult(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CheckedTime {
         // This is declared with non-nullable DateTime, whereas ComplianceResult.CheckTime uses
         // DateTime?. Keep the declared type when reading values through this path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "checkedTime", typeof(System.DateTime)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         // Host continues into a HostSystem path wrapper under the segment "host".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::QuabeVia.PropertyPath Status {
         // Status is a string-typed leaf.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "status", typeof(string)); }
      }
   }
   public class AnswerFileStatusResultArray : global::VmomiSupport.PropertyContainer {
      public AnswerFileStatusResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
