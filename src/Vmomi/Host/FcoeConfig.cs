// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// FcoeConfig groups a required priority class, source MAC and active flag with a VLAN range
   /// list and a set of capability flags. Its nested FcoeSpecification carries a settable form in
   /// which every member except UnderlyingPnic is optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FcoeConfig : global::Vmomi.DynamicData {
      /// <summary>
      /// NewInstance hides the inherited one, so calling it through this type yields an FcoeConfig.
      /// DataObject.New is asked for this exact type and its result is cast back, so the cast holds
      /// as long as New returns an instance of the type it was given.
      /// </summary>
      public static new global::Vmomi.Host.FcoeConfig NewInstance() {
         return (global::Vmomi.Host.FcoeConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FcoeConfig));
      }
      protected int mPriorityClass;
      /// <summary>
      /// Required strings start as an empty string, so a new instance never reports null here. The
      /// optional SourceMac in FcoeSpecification, by contrast, starts null.
      /// </summary>
      protected string mSourceMac = "";
      /// <summary>
      /// This field starts null until set; no empty array is created by default, so readers must
      /// check before indexing.
      /// </summary>
      protected global::Vmomi.Host.FcoeConfig.VlanRangeArray mVlanRange_;
      protected global::Vmomi.Host.FcoeConfig.FcoeCapabilities mCapabilities;
      protected bool mFcoeActive;
      [global::QuabeVia.FilteredAsAttribute("priorityClass")]
      public int PriorityClass {
         get { return this.mPriorityClass; }
         set { this.mPriorityClass = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sourceMac")]
      public string SourceMac {
         get { return this.mSourceMac; }
         set { this.mSourceMac = value; }
      }
      /// <summary>
      /// The property is named VlanRange_ rather than VlanRange because C# does not allow a member
      /// to share its name with the nested VlanRange class declared in this same type. The
      /// FilteredAsAttribute string keeps the plain name.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("vlanRange")]
      public global::Vmomi.Host.FcoeConfig.VlanRangeArray VlanRange_ {
         get { return this.mVlanRange_; }
         set { this.mVlanRange_ = value; }
      }
      /// <summary>
      /// Capabilities starts null. When set, it is a separate FcoeCapabilities object holding three
      /// flags.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("capabilities")]
      public global::Vmomi.Host.FcoeConfig.FcoeCapabilities Capabilities {
         get { return this.mCapabilities; }
         set { this.mCapabilities = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fcoeActive")]
      public bool FcoeActive {
         get { return this.mFcoeActive; }
         set { this.mFcoeActive = value; }
      }
      /// <summary>
      /// FcoeCapabilities has no initializers, so all three flags read false in a new instance
      /// until set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FcoeCapabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.FcoeConfig.FcoeCapabilities NewInstance() {
            return (global::Vmomi.Host.FcoeConfig.FcoeCapabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FcoeConfig.FcoeCapabilities));
         }
         /// <summary>
         /// PriorityClass is a bool here, while FcoeConfig.PriorityClass is an int. Code copying
         /// between the two must convert rather than assign.
         /// </summary>
         protected bool mPriorityClass;
         protected bool mSourceMacAddress;
         protected bool mVlanRange;
         [global::QuabeVia.FilteredAsAttribute("priorityClass")]
         public bool PriorityClass {
            get { return this.mPriorityClass; }
            set { this.mPriorityClass = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sourceMacAddress")]
         public bool SourceMacAddress {
            get { return this.mSourceMacAddress; }
            set { this.mSourceMacAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vlanRange")]
         public bool VlanRange {
            get { return this.mVlanRange; }
            set { this.mVlanRange = value; }
         }
      }
      /// <summary>
      /// In FcoeSpecification only UnderlyingPnic is required and starts as an empty string; the
      /// other three members are optional and start unset.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FcoeSpecification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.FcoeConfig.FcoeSpecification NewInstance() {
            return (global::Vmomi.Host.FcoeConfig.FcoeSpecification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FcoeConfig.FcoeSpecification));
         }
         protected string mUnderlyingPnic = "";
         /// <summary>
         /// An int? lets the priority class be left without a value, and 0 still counts as a set
         /// value distinct from null. For example, PriorityClass = 3 sets it and PriorityClass =
         /// null clears it.
         /// </summary>
         protected int? mPriorityClass;
         protected string mSourceMac;
         protected global::Vmomi.Host.FcoeConfig.VlanRangeArray mVlanRange;
         [global::QuabeVia.FilteredAsAttribute("underlyingPnic")]
         public string UnderlyingPnic {
            get { return this.mUnderlyingPnic; }
            set { this.mUnderlyingPnic = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("priorityClass")]
         [global::QuabeVia.OptionalAttribute()]
         public int? PriorityClass {
            get { return this.mPriorityClass; }
            set { this.mPriorityClass = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sourceMac")]
         [global::QuabeVia.OptionalAttribute()]
         public string SourceMac {
            get { return this.mSourceMac; }
            set { this.mSourceMac = value; }
         }
         /// <summary>
         /// This class may name its property VlanRange because the nested VlanRange class lives in
         /// FcoeConfig, not in FcoeSpecification. The fully qualified type name keeps the reference
         /// unambiguous.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("vlanRange")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.FcoeConfig.VlanRangeArray VlanRange {
            get { return this.mVlanRange; }
            set { this.mVlanRange = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VlanRange : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.FcoeConfig.VlanRange NewInstance() {
            return (global::Vmomi.Host.FcoeConfig.VlanRange)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FcoeConfig.VlanRange));
         }
         /// <summary>
         /// Both bounds are stored exactly as given, with no ordering or range check here. A
         /// VlanLow of 200 with a VlanHigh of 100 is kept as is.
         /// </summary>
         protected int mVlanLow;
         protected int mVlanHigh;
         [global::QuabeVia.FilteredAsAttribute("vlanLow")]
         public int VlanLow {
            get { return this.mVlanLow; }
            set { this.mVlanLow = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vlanHigh")]
         public int VlanHigh {
            get { return this.mVlanHigh; }
            set { this.mVlanHigh = value; }
         }
      }
      /// <summary>
      /// VlanRangeArray builds on ArrayObject and adds typed access to VlanRange elements.
      /// </summary>
      [System.Serializable]
      public class VlanRangeArray : global::QuabeVia.ArrayObject {
         public VlanRangeArray() {
         }
         public VlanRangeArray(int capacity) : base(capacity) {
         }
         public VlanRangeArray(global::Vmomi.Host.FcoeConfig.VlanRange[] c) : base(c) {
         }
         /// <summary>
         /// The implicit conversion lets a VlanRange[] be assigned straight to VlanRange_ or
         /// FcoeSpecification.VlanRange. It builds a new array object through the array constructor
         /// on each conversion.
         /// </summary>
         public static implicit operator VlanRangeArray(global::Vmomi.Host.FcoeConfig.VlanRange[] rhs) {
            return new VlanRangeArray(rhs);
         }
         /// <summary>
         /// This get-only indexer hides the base indexer and casts what GetElement returns. An
         /// element of another type stored through the base API would throw InvalidCastException
         /// when read here.
         /// </summary>
         public new global::Vmomi.Host.FcoeConfig.VlanRange this[int index] {
            get { return (global::Vmomi.Host.FcoeConfig.VlanRange)GetElement(index); }
         }
         /// <summary>
         /// The (object) cast routes the call to the base Append. Without it, overload resolution
         /// would pick this typed Append again, and the method would recurse until the stack
         /// overflows. Insert and Remove below rely on the same cast.
         /// </summary>
         public void Append(global::Vmomi.Host.FcoeConfig.VlanRange item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.FcoeConfig.VlanRange val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.FcoeConfig.VlanRange item) {
            Remove((object)item);
         }
      }
   }
}
