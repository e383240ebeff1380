// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Mirrors resource allocation settings. Most leaves are typed as nullable values, and Shares
   /// leads to a further mirror.
   /// </summary>
   public class ResourceAllocationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.ResourceAllocationInfo);
      public ResourceAllocationInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Typed long?, not long. The value at "reservation" may be absent, and code reading it must
      /// allow for null.
      /// </summary>
      public global::QuabeVia.PropertyPath Reservation {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "reservation", typeof(long?)); }
      }
      /// <summary>
      /// bool? for the same reason: absence is a possible value, not just true or false.
      /// </summary>
      public global::QuabeVia.PropertyPath ExpandableReservation {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "expandableReservation", typeof(bool?)); }
      }
      /// <summary>
      /// Limit and OverheadLimit are also long?, so a missing value reads as null rather than zero.
      /// </summary>
      public global::QuabeVia.PropertyPath Limit {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "limit", typeof(long?)); }
      }
      /// <summary>
      /// Shares returns a SharesInfo mirror, so further members can be chained:
      /// ResourceAllocationInfo.PropertyPath.Shares builds "" + _Resolver + "shares".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.SharesInfo Shares {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesInfo(this._Provider, this._Path + this._Resolver + "shares"); }
      }
      public global::QuabeVia.PropertyPath OverheadLimit {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overheadLimit", typeof(long?)); }
      }
   }
   /// <summary>
   /// Length-only wrapper for collections of allocation info, with no key indexer.
   /// </summary>
   public class ResourceAllocationInfoArray : global::VmomiSupport.PropertyContainer {
      public ResourceAllocationInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
