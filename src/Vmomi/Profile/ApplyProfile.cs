// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ApplyProfile : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with one typed as ApplyProfile; the cast throws
      /// InvalidCastException if DataObject.New returns any other type.
      /// </summary>
      public static new global::Vmomi.Profile.ApplyProfile NewInstance() {
         return (global::Vmomi.Profile.ApplyProfile)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ApplyProfile));
      }
      /// <summary>
      /// Enabled is the only property here without OptionalAttribute, and as a bool it reads false
      /// until set.
      /// </summary>
      protected bool mEnabled;
      protected global::Vmomi.Profile.PolicyArray mPolicy;
      protected string mProfileTypeName;
      protected string mProfileVersion;
      /// <summary>
      /// Property holds ApplyProfileProperty entries, and each of those holds an ApplyProfileArray
      /// of its own, so profiles nest into a tree of any depth.
      /// </summary>
      protected global::Vmomi.Profile.ApplyProfilePropertyArray mProperty;
      /// <summary>
      /// Each attribute string is the lower-camel form of the property it tags, so renaming the C#
      /// property leaves that string unchanged.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("policy")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.PolicyArray Policy {
         get { return this.mPolicy; }
         set { this.mPolicy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("profileTypeName")]
      [global::QuabeVia.OptionalAttribute()]
      public string ProfileTypeName {
         get { return this.mProfileTypeName; }
         set { this.mProfileTypeName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("profileVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string ProfileVersion {
         get { return this.mProfileVersion; }
         set { this.mProfileVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ApplyProfilePropertyArray Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
   }
   [System.Serializable]
   public class ApplyProfileArray : global::QuabeVia.ArrayObject {
      public ApplyProfileArray() {
      }
      public ApplyProfileArray(int capacity) : base(capacity) {
      }
      public ApplyProfileArray(global::Vmomi.Profile.ApplyProfile[] c) : base(c) {
      }
      /// <summary>
      /// Wraps a plain ApplyProfile[] through the array constructor, so it can be assigned straight
      /// to ApplyProfileProperty.Profile.
      /// </summary>
      public static implicit operator ApplyProfileArray(global::Vmomi.Profile.ApplyProfile[] rhs) {
         return new ApplyProfileArray(rhs);
      }
      /// <summary>
      /// Read-only and hides the base indexer; an element that is not an ApplyProfile throws
      /// InvalidCastException at this cast.
      /// </summary>
      public new global::Vmomi.Profile.ApplyProfile this[int index] {
         get { return (global::Vmomi.Profile.ApplyProfile)GetElement(index); }
      }
      /// <summary>
      /// The object cast makes overload resolution pick the inherited untyped Append instead of
      /// this method, which would otherwise call itself forever; Insert and Remove use the same
      /// cast.
      /// </summary>
      public void Append(global::Vmomi.Profile.ApplyProfile item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ApplyProfile val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ApplyProfile item) {
         Remove((object)item);
      }
   }
}
