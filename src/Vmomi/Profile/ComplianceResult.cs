// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComplianceResult : global::Vmomi.DynamicData {
      /// <summary>
      /// Static new hides DynamicData's NewInstance, so ComplianceResult.NewInstance() passes this
      /// exact type to DataObject.New and casts the returned object back.
      /// </summary>
      public static new global::Vmomi.Profile.ComplianceResult NewInstance() {
         return (global::Vmomi.Profile.ComplianceResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ComplianceResult));
      }
      protected global::Vmomi.Profile.Profile mProfile;
      /// <summary>
      /// This is the only field with an initializer. A fresh result reads "" for ComplianceStatus,
      /// while the optional reference fields start null.
      /// </summary>
      protected string mComplianceStatus = "";
      protected global::Vmomi.ManagedEntity mEntity;
      /// <summary>
      /// Nullable, so an unset check time stays null instead of reading as DateTime.MinValue, as a
      /// plain DateTime field would.
      /// </summary>
      protected System.DateTime? mCheckTime;
      protected global::Vmomi.Profile.ComplianceResult.ComplianceFailureArray mFailure;
      [global::QuabeVia.FilteredAsAttribute("profile")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.Profile Profile {
         get { return this.mProfile; }
         set { this.mProfile = value; }
      }
      /// <summary>
      /// A plain string with no Optional attribute. The setter takes any text without checking it
      /// against the Status enum below, and null can still be assigned over the empty default.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("complianceStatus")]
      public string ComplianceStatus {
         get { return this.mComplianceStatus; }
         set { this.mComplianceStatus = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("checkTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? CheckTime {
         get { return this.mCheckTime; }
         set { this.mCheckTime = value; }
      }
      /// <summary>
      /// Null until set, so readers must check Failure before indexing it. Each element is the
      /// nested ComplianceFailure type.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("failure")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ComplianceResult.ComplianceFailureArray Failure {
         get { return this.mFailure; }
         set { this.mFailure = value; }
      }
      /// <summary>
      /// Carries only a LocalizableMessage. Its own static new NewInstance hides the inherited
      /// factory, so ComplianceFailure.NewInstance() builds this nested type, not a
      /// ComplianceResult.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ComplianceFailure : global::Vmomi.DynamicData {
         public static new global::Vmomi.Profile.ComplianceResult.ComplianceFailure NewInstance() {
            return (global::Vmomi.Profile.ComplianceResult.ComplianceFailure)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ComplianceResult.ComplianceFailure));
         }
         protected global::Vmomi.LocalizableMessage mMessage;
         [global::QuabeVia.FilteredAsAttribute("message")]
         public global::Vmomi.LocalizableMessage Message {
            get { return this.mMessage; }
            set { this.mMessage = value; }
         }
      }
      /// <summary>
      /// Nested inside ComplianceResult, so outside code names it
      /// ComplianceResult.ComplianceFailureArray. Like the other data arrays, it derives from
      /// ArrayObject.
      /// </summary>
      [System.Serializable]
      public class ComplianceFailureArray : global::QuabeVia.ArrayObject {
         public ComplianceFailureArray() {
         }
         public ComplianceFailureArray(int capacity) : base(capacity) {
         }
         public ComplianceFailureArray(global::Vmomi.Profile.ComplianceResult.ComplianceFailure[] c) : base(c) {
         }
         public static implicit operator ComplianceFailureArray(global::Vmomi.Profile.ComplianceResult.ComplianceFailure[] rhs) {
            return new ComplianceFailureArray(rhs);
         }
         public new global::Vmomi.Profile.ComplianceResult.ComplianceFailure this[int index] {
            get { return (global::Vmomi.Profile.ComplianceResult.ComplianceFailure)GetElement(index); }
         }
         /// <summary>
         /// Upcasting to object routes the call to the base Append(object) instead of back into
         /// this overload.
         /// </summary>
         public void Append(global::Vmomi.Profile.ComplianceResult.ComplianceFailure item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Profile.ComplianceResult.ComplianceFailure val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Profile.ComplianceResult.ComplianceFailure item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// XmlEnum makes noncompliant serialize as "nonCompliant" under XmlSerializer, while
      /// compliant and unknown use their member names. So a ComplianceStatus of "nonCompliant"
      /// matches Status.noncompliant, but not the "noncompliant" that ToString gives for that
      /// member.
      /// </summary>
      public enum Status {
         compliant,
         [System.Xml.Serialization.XmlEnum("nonCompliant")]
         noncompliant,
         unknown,
      }
   }
   /// <summary>
   /// Unlike ComplianceManagerArray, this derives from ArrayObject and has no
   /// ICollection&lt;ManagedObject&gt; constructor; it holds data records.
   /// </summary>
   [System.Serializable]
   public class ComplianceResultArray : global::QuabeVia.ArrayObject {
      public ComplianceResultArray() {
      }
      public ComplianceResultArray(int capacity) : base(capacity) {
      }
      public ComplianceResultArray(global::Vmomi.Profile.ComplianceResult[] c) : base(c) {
      }
      public static implicit operator ComplianceResultArray(global::Vmomi.Profile.ComplianceResult[] rhs) {
         return new ComplianceResultArray(rhs);
      }
      /// <summary>
      /// The cast runs on every read, so any stored element that is not a ComplianceResult throws
      /// InvalidCastException at this point.
      /// </summary>
      public new global::Vmomi.Profile.ComplianceResult this[int index] {
         get { return (global::Vmomi.Profile.ComplianceResult)GetElement(index); }
      }
      public void Append(global::Vmomi.Profile.ComplianceResult item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ComplianceResult val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ComplianceResult item) {
         Remove((object)item);
      }
   }
}
