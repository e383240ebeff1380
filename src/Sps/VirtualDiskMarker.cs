// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps {
   /// <summary>
   /// The class carries an optional disk key, controller type, bus number, unit number and storage
   /// profile; every member is marked optional. Arrays of it are passed as the disk argument of
   /// VirtualDiskTaskTracker.TrackTask.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDiskMarker : global::Vmomi.DynamicData {
      public static new global::Sps.VirtualDiskMarker NewInstance() {
         return (global::Sps.VirtualDiskMarker)global::QuabeVia.DataObject.New(typeof(global::Sps.VirtualDiskMarker));
      }
      /// <summary>
      /// The key is int?, so an unset key is null rather than 0, unlike the plain int in
      /// VirtualMachineDisk.
      /// </summary>
      protected int? mDiskKey;
      /// <summary>
      /// ControllerType holds a System.Type object, not a type name string.
      /// </summary>
      protected System.Type mControllerType;
      /// <summary>
      /// Bus and unit numbers are int? as well, so each reads as null until set.
      /// </summary>
      protected int? mBusNumber;
      protected int? mUnitNumber;
      /// <summary>
      /// The profile reference starts out null, as the optional marking allows.
      /// </summary>
      protected global::Sps.Profile.StorageProfile mProfile;
      [global::QuabeVia.FilteredAsAttribute("diskKey")]
      [global::QuabeVia.OptionalAttribute()]
      public int? DiskKey {
         get { return this.mDiskKey; }
         set { this.mDiskKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("controllerType")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type ControllerType {
         get { return this.mControllerType; }
         set { this.mControllerType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("busNumber")]
      [global::QuabeVia.OptionalAttribute()]
      public int? BusNumber {
         get { return this.mBusNumber; }
         set { this.mBusNumber = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("unitNumber")]
      [global::QuabeVia.OptionalAttribute()]
      public int? UnitNumber {
         get { return this.mUnitNumber; }
         set { this.mUnitNumber = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("profile")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Sps.Profile.StorageProfile Profile {
         get { return this.mProfile; }
         set { this.mProfile = value; }
      }
   }
   [System.Serializable]
   public class VirtualDiskMarkerArray : global::QuabeVia.ArrayObject {
      public VirtualDiskMarkerArray() {
      }
      public VirtualDiskMarkerArray(int capacity) : base(capacity) {
      }
      public VirtualDiskMarkerArray(global::Sps.VirtualDiskMarker[] c) : base(c) {
      }
      public static implicit operator VirtualDiskMarkerArray(global::Sps.VirtualDiskMarker[] rhs) {
         return new VirtualDiskMarkerArray(rhs);
      }
      public new global::Sps.VirtualDiskMarker this[int index] {
         // The indexer casts to VirtualDiskMarker and throws InvalidCastException on any other
         // element type.
         get { return (global::Sps.VirtualDiskMarker)GetElement(index); }
      }
      public void Append(global::Sps.VirtualDiskMarker item) {
         // The object cast avoids recursing into this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.VirtualDiskMarker val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.VirtualDiskMarker item) {
         Remove((object)item);
      }
   }
}
