// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Service : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.Service NewInstance() {
         return (global::Vmomi.Host.Service)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Service));
      }
      protected string mKey = "";
      protected string mLabel = "";
      protected bool mRequired;
      protected bool mRunning;
      /// <summary>
      /// A list of ruleset names held in a StringArray; it is null, not empty, while unset.
      /// </summary>
      protected global::QuabeVia.StringArray mRuleset;
      /// <summary>
      /// Holds the policy as plain text, so nothing ties it to the Policy enum below; for example,
      /// Policy.automatic.ToString() gives "automatic".
      /// </summary>
      protected string mPolicy_ = "";
      protected global::Vmomi.Host.Service.SourcePackage mSourcePackage_;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("label")]
      public string Label {
         get { return this.mLabel; }
         set { this.mLabel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("required")]
      public bool Required {
         get { return this.mRequired; }
         set { this.mRequired = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("running")]
      public bool Running {
         get { return this.mRunning; }
         set { this.mRunning = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ruleset")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Ruleset {
         get { return this.mRuleset; }
         set { this.mRuleset = value; }
      }
      /// <summary>
      /// Named Policy_ because the nested enum takes the name Policy, and C# forbids a property and
      /// a nested type with the same name in one class.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("policy")]
      public string Policy_ {
         get { return this.mPolicy_; }
         set { this.mPolicy_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sourcePackage")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.Service.SourcePackage SourcePackage_ {
         get { return this.mSourcePackage_; }
         set { this.mSourcePackage_ = value; }
      }
      /// <summary>
      /// The lowercase member names mean ToString returns the lowercase words exactly, so off gives
      /// "off"; no member of this class is typed with this enum.
      /// </summary>
      public enum Policy {
         automatic,
         manual,
         off,
         on,
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SourcePackage : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.Service.SourcePackage NewInstance() {
            return (global::Vmomi.Host.Service.SourcePackage)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.Service.SourcePackage));
         }
         /// <summary>
         /// Both fields are required and start as empty strings rather than null.
         /// </summary>
         protected string mSourcePackageName = "";
         protected string mDescription = "";
         [global::QuabeVia.FilteredAsAttribute("sourcePackageName")]
         public string SourcePackageName {
            get { return this.mSourcePackageName; }
            set { this.mSourcePackageName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
   }
   [System.Serializable]
   public class ServiceArray : global::QuabeVia.ArrayObject {
      public ServiceArray() {
      }
      public ServiceArray(int capacity) : base(capacity) {
      }
      public ServiceArray(global::Vmomi.Host.Service[] c) : base(c) {
      }
      public static implicit operator ServiceArray(global::Vmomi.Host.Service[] rhs) {
         return new ServiceArray(rhs);
      }
      public new global::Vmomi.Host.Service this[int index] {
         // Casts to Service on read; a null slot gives null and an element of another type throws
         // InvalidCastException.
         get { return (global::Vmomi.Host.Service)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.Service item) {
         // The cast to object routes the call to the base Append(object) rather than back into
         // this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.Service val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.Service item) {
         Remove((object)item);
      }
   }
}
