// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScsiLun : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ScsiLun NewInstance() {
         return (global::Vmomi.Host.ScsiLun)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiLun));
      }
      /// <summary>
      /// Uuid is the only required string and starts as empty; every other string here is optional
      /// and starts as null.
      /// </summary>
      protected string mUuid = "";
      protected string mCanonicalName;
      protected string mDisplayName;
      /// <summary>
      /// The suffix is needed because the nested class below is also named Capabilities, and C#
      /// forbids a property and a nested type with the same name in one class.
      /// </summary>
      protected global::Vmomi.Host.ScsiLun.Capabilities mCapabilities_;
      protected string mVStorageSupport;
      protected string mLunType;
      /// <summary>
      /// A StringArray rather than a single string, so several states can be held at once; it stays
      /// null, not empty, while unset.
      /// </summary>
      protected global::QuabeVia.StringArray mOperationalState;
      [global::QuabeVia.FilteredAsAttribute("uuid")]
      public string Uuid {
         get { return this.mUuid; }
         set { this.mUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("canonicalName")]
      [global::QuabeVia.OptionalAttribute()]
      public string CanonicalName {
         get { return this.mCanonicalName; }
         set { this.mCanonicalName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("displayName")]
      [global::QuabeVia.OptionalAttribute()]
      public string DisplayName {
         get { return this.mDisplayName; }
         set { this.mDisplayName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("capabilities")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ScsiLun.Capabilities Capabilities_ {
         get { return this.mCapabilities_; }
         set { this.mCapabilities_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vStorageSupport")]
      [global::QuabeVia.OptionalAttribute()]
      public string VStorageSupport {
         get { return this.mVStorageSupport; }
         set { this.mVStorageSupport = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("lunType")]
      [global::QuabeVia.OptionalAttribute()]
      public string LunType {
         get { return this.mLunType; }
         set { this.mLunType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("operationalState")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray OperationalState {
         get { return this.mOperationalState; }
         set { this.mOperationalState = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Capabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ScsiLun.Capabilities NewInstance() {
            return (global::Vmomi.Host.ScsiLun.Capabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiLun.Capabilities));
         }
         /// <summary>
         /// Defaults to false, so a Capabilities object built without setting this value reports
         /// false.
         /// </summary>
         protected bool mUpdateDisplayNameSupported;
         [global::QuabeVia.FilteredAsAttribute("updateDisplayNameSupported")]
         public bool UpdateDisplayNameSupported {
            get { return this.mUpdateDisplayNameSupported; }
            set { this.mUpdateDisplayNameSupported = value; }
         }
      }
   }
   [System.Serializable]
   public class ScsiLunArray : global::QuabeVia.ArrayObject {
      public ScsiLunArray() {
      }
      public ScsiLunArray(int capacity) : base(capacity) {
      }
      public ScsiLunArray(global::Vmomi.Host.ScsiLun[] c) : base(c) {
      }
      public static implicit operator ScsiLunArray(global::Vmomi.Host.ScsiLun[] rhs) {
         return new ScsiLunArray(rhs);
      }
      public new global::Vmomi.Host.ScsiLun this[int index] {
         // Returns the element cast to ScsiLun; an element that is a ScsiDisk comes back typed as
         // ScsiLun and needs an is or as test to reach its disk fields.
         get { return (global::Vmomi.Host.ScsiLun)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.ScsiLun item) {
         // The cast to object routes the call to the base Append(object) instead of recursing into
         // this overload; Insert and Remove use the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.ScsiLun val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.ScsiLun item) {
         Remove((object)item);
      }
   }
}
