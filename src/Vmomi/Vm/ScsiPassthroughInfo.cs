// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Target info for a SCSI passthrough device; PhysicalUnitNumber is a plain int, so although it
   /// is marked Optional an unset value reads as zero.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScsiPassthroughInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.ScsiPassthroughInfo NewInstance() {
         return (global::Vmomi.Vm.ScsiPassthroughInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ScsiPassthroughInfo));
      }
      protected int mPhysicalUnitNumber;
      /// <summary>
      /// Starts as an empty string rather than null, so ScsiClass_ returns non-null unless a null
      /// is stored.
      /// </summary>
      protected string mScsiClass_ = "";
      protected string mVendor;
      [global::QuabeVia.FilteredAsAttribute("physicalUnitNumber")]
      [global::QuabeVia.OptionalAttribute()]
      public int PhysicalUnitNumber {
         get { return this.mPhysicalUnitNumber; }
         set { this.mPhysicalUnitNumber = value; }
      }
      /// <summary>
      /// The trailing underscore is needed because the nested enum already takes the name
      /// ScsiClass, and C# forbids a property with the same name as a nested type in one class. The
      /// value stays a string and is not checked against that enum.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("scsiClass")]
      public string ScsiClass_ {
         get { return this.mScsiClass_; }
         set { this.mScsiClass_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendor")]
      [global::QuabeVia.OptionalAttribute()]
      public string Vendor {
         get { return this.mVendor; }
         set { this.mVendor = value; }
      }
      public enum ScsiClass {
      }
   }
   /// <summary>
   /// Same typed ArrayObject wrapper as the others: the casts to object in Append, Insert and
   /// Remove route to the base overloads instead of recursing, and the indexer casts each element
   /// back.
   /// </summary>
   [System.Serializable]
   public class ScsiPassthroughInfoArray : global::QuabeVia.ArrayObject {
      public ScsiPassthroughInfoArray() {
      }
      public ScsiPassthroughInfoArray(int capacity) : base(capacity) {
      }
      public ScsiPassthroughInfoArray(global::Vmomi.Vm.ScsiPassthroughInfo[] c) : base(c) {
      }
      public static implicit operator ScsiPassthroughInfoArray(global::Vmomi.Vm.ScsiPassthroughInfo[] rhs) {
         return new ScsiPassthroughInfoArray(rhs);
      }
      public new global::Vmomi.Vm.ScsiPassthroughInfo this[int index] {
         get { return (global::Vmomi.Vm.ScsiPassthroughInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.ScsiPassthroughInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.ScsiPassthroughInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.ScsiPassthroughInfo item) {
         Remove((object)item);
      }
   }
}
