// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// A data object with three required strings that default to "" and two optional members that
   /// default to null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomizationSpecInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.CustomizationSpecInfo NewInstance() {
         return (global::Vmomi.CustomizationSpecInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.CustomizationSpecInfo));
      }
      protected string mName = "";
      protected string mDescription = "";
      protected string mType = "";
      /// <summary>
      /// With no initializer this stays null until set, which matches the OptionalAttribute on
      /// ChangeVersion, unlike the three strings above.
      /// </summary>
      protected string mChangeVersion;
      /// <summary>
      /// It is nullable, so "not set" (null) is distinct from DateTime.MinValue.
      /// </summary>
      protected System.DateTime? mLastUpdateTime;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("changeVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string ChangeVersion {
         get { return this.mChangeVersion; }
         set { this.mChangeVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("lastUpdateTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? LastUpdateTime {
         get { return this.mLastUpdateTime; }
         set { this.mLastUpdateTime = value; }
      }
   }
   /// <summary>
   /// A typed wrapper over ArrayObject. Append, Insert and Remove cast to object so they reach the
   /// base overloads instead of recursing.
   /// </summary>
   [System.Serializable]
   public class CustomizationSpecInfoArray : global::QuabeVia.ArrayObject {
      public CustomizationSpecInfoArray() {
      }
      public CustomizationSpecInfoArray(int capacity) : base(capacity) {
      }
      public CustomizationSpecInfoArray(global::Vmomi.CustomizationSpecInfo[] c) : base(c) {
      }
      public static implicit operator CustomizationSpecInfoArray(global::Vmomi.CustomizationSpecInfo[] rhs) {
         return new CustomizationSpecInfoArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer and casts each element, throwing InvalidCastException if a
      /// non-CustomizationSpecInfo was stored.
      /// </summary>
      public new global::Vmomi.CustomizationSpecInfo this[int index] {
         get { return (global::Vmomi.CustomizationSpecInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.CustomizationSpecInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.CustomizationSpecInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.CustomizationSpecInfo item) {
         Remove((object)item);
      }
   }
}
