// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Mirror of Vm.DatastoreInfo on the TargetInfo mirror. For its two composite members it reaches
   /// into mirrors from the Datastore namespace.
   /// </summary>
   public class DatastoreInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.DatastoreInfo);
      public DatastoreInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path; DatastoreInfo.PropertyPath.Name gives "" + _Resolver + "name".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.DatastoreInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DatastoreInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore.Capability Capability {
         // The capability path continues in the Datastore.Capability mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary Datastore {
         // The property is named Datastore but returns the Datastore.Summary mirror under the
         // segment "datastore".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public global::QuabeVia.PropertyPath Mode {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mode", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// Each C# name here is its segment string with the first letter capitalised, so
      /// "vStorageSupport" becomes VStorageSupport. Mode, Name and this one are all string leaves.
      /// </summary>
      public global::QuabeVia.PropertyPath VStorageSupport {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vStorageSupport", typeof(string)); }
      }
   }
   /// <summary>
   /// Array mirror with Length only, no element indexer.
   /// </summary>
   public class DatastoreInfoArray : global::VmomiSupport.PropertyContainer {
      public DatastoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
