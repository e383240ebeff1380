// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Profile {
   /// <summary>
   /// Data result that extends ComplianceResult with a single VmDisk field. ComplianceManager's two
   /// disk methods return arrays of it.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComplianceResultForVmDisk : global::Vmomi.Profile.ComplianceResult {
      /// <summary>
      /// Hides the base NewInstance with new. It builds through DataObject.New with this exact
      /// type, so the cast to ComplianceResultForVmDisk always matches.
      /// </summary>
      public static new global::Sps.Profile.ComplianceResultForVmDisk NewInstance() {
         return (global::Sps.Profile.ComplianceResultForVmDisk)global::QuabeVia.DataObject.New(typeof(global::Sps.Profile.ComplianceResultForVmDisk));
      }
      /// <summary>
      /// Has no initializer, so VmDisk reads null until set.
      /// </summary>
      protected global::Sps.Profile.VirtualMachineDisk mVmDisk;
      [global::QuabeVia.FilteredAsAttribute("vmDisk")]
      public global::Sps.Profile.VirtualMachineDisk VmDisk {
         get { return this.mVmDisk; }
         set { this.mVmDisk = value; }
      }
   }
   /// <summary>
   /// Built on ArrayObject because it holds data objects. It has no ICollection constructor, so
   /// build it from a typed array or with Append.
   /// </summary>
   [System.Serializable]
   public class ComplianceResultForVmDiskArray : global::QuabeVia.ArrayObject {
      public ComplianceResultForVmDiskArray() {
      }
      public ComplianceResultForVmDiskArray(int capacity) : base(capacity) {
      }
      public ComplianceResultForVmDiskArray(global::Sps.Profile.ComplianceResultForVmDisk[] c) : base(c) {
      }
      public static implicit operator ComplianceResultForVmDiskArray(global::Sps.Profile.ComplianceResultForVmDisk[] rhs) {
         return new ComplianceResultForVmDiskArray(rhs);
      }
      public new global::Sps.Profile.ComplianceResultForVmDisk this[int index] {
         get { return (global::Sps.Profile.ComplianceResultForVmDisk)GetElement(index); }
      }
      /// <summary>
      /// The object cast sends the call to the base overload instead of back into this method.
      /// </summary>
      public void Append(global::Sps.Profile.ComplianceResultForVmDisk item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Profile.ComplianceResultForVmDisk val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Profile.ComplianceResultForVmDisk item) {
         Remove((object)item);
      }
   }
}
