// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ResourceAllocationInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Follows the same factory pattern: DataObject.New creates the instance and the cast narrows
      /// it to ResourceAllocationInfo.
      /// </summary>
      public static new global::Vmomi.ResourceAllocationInfo NewInstance() {
         return (global::Vmomi.ResourceAllocationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ResourceAllocationInfo));
      }
      /// <summary>
      /// The numeric and boolean fields are nullable, so unset stays distinct from an explicit 0 or
      /// false; for example, Limit = null leaves HasValue false, while Limit = 0 stores a real
      /// zero.
      /// </summary>
      protected long? mReservation;
      protected bool? mExpandableReservation;
      protected long? mLimit;
      /// <summary>
      /// Shares is a reference type and also starts null; every member of this class carries the
      /// optional marker.
      /// </summary>
      protected global::Vmomi.SharesInfo mShares;
      protected long? mOverheadLimit;
      [global::QuabeVia.FilteredAsAttribute("reservation")]
      [global::QuabeVia.OptionalAttribute()]
      public long? Reservation {
         get { return this.mReservation; }
         set { this.mReservation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("expandableReservation")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ExpandableReservation {
         get { return this.mExpandableReservation; }
         set { this.mExpandableReservation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("limit")]
      [global::QuabeVia.OptionalAttribute()]
      public long? Limit {
         get { return this.mLimit; }
         set { this.mLimit = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("shares")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.SharesInfo Shares {
         get { return this.mShares; }
         set { this.mShares = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("overheadLimit")]
      [global::QuabeVia.OptionalAttribute()]
      public long? OverheadLimit {
         // OverheadLimit follows the same rule: check HasValue before reading Value, because
         // reading Value while unset throws InvalidOperationException.
         get { return this.mOverheadLimit; }
         set { this.mOverheadLimit = value; }
      }
   }
}
