// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Describes one property entry as ten optional strings, a nullable flag and an integer Key.
   /// Each field is reached only through a plain getter and setter with no checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PropertyInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Returns DataObject.New's object for this type, cast to PropertyInfo. The new keyword hides
      /// the base NewInstance for callers of this class.
      /// </summary>
      public static new global::Vmomi.VApp.PropertyInfo NewInstance() {
         return (global::Vmomi.VApp.PropertyInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.PropertyInfo));
      }
      protected string mCategory;
      protected string mClassId;
      /// <summary>
      /// DefaultValue and Value are separate fields. Nothing here copies one into the other, so
      /// setting Value leaves DefaultValue as it was.
      /// </summary>
      protected string mDefaultValue;
      protected string mDescription;
      protected string mId;
      protected string mInstanceId;
      /// <summary>
      /// An int, so Key reads 0 until assigned, and its property is the only one here without
      /// OptionalAttribute.
      /// </summary>
      protected int mKey;
      protected string mLabel;
      protected string mType;
      /// <summary>
      /// Nullable, so it has three states: null when never set, then true or false. Code that tests
      /// the flag must treat null apart from false.
      /// </summary>
      protected bool? mUserConfigurable;
      protected string mValue;
      [global::QuabeVia.FilteredAsAttribute("category")]
      [global::QuabeVia.OptionalAttribute()]
      public string Category {
         get { return this.mCategory; }
         set { this.mCategory = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("classId")]
      [global::QuabeVia.OptionalAttribute()]
      public string ClassId {
         get { return this.mClassId; }
         set { this.mClassId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultValue")]
      [global::QuabeVia.OptionalAttribute()]
      public string DefaultValue {
         get { return this.mDefaultValue; }
         set { this.mDefaultValue = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      [global::QuabeVia.OptionalAttribute()]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("id")]
      [global::QuabeVia.OptionalAttribute()]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("instanceId")]
      [global::QuabeVia.OptionalAttribute()]
      public string InstanceId {
         get { return this.mInstanceId; }
         set { this.mInstanceId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("key")]
      public int Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("label")]
      [global::QuabeVia.OptionalAttribute()]
      public string Label {
         get { return this.mLabel; }
         set { this.mLabel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      [global::QuabeVia.OptionalAttribute()]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      /// <summary>
      /// Returns the stored bool? unchanged; reading .Value on it throws InvalidOperationException
      /// when no value was set.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("userConfigurable")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? UserConfigurable {
         get { return this.mUserConfigurable; }
         set { this.mUserConfigurable = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("value")]
      [global::QuabeVia.OptionalAttribute()]
      public string Value {
         get { return this.mValue; }
         set { this.mValue = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject; every member casts between PropertyInfo and object.
   /// </summary>
   [System.Serializable]
   public class PropertyInfoArray : global::QuabeVia.ArrayObject {
      public PropertyInfoArray() {
      }
      public PropertyInfoArray(int capacity) : base(capacity) {
      }
      public PropertyInfoArray(global::Vmomi.VApp.PropertyInfo[] c) : base(c) {
      }
      public static implicit operator PropertyInfoArray(global::Vmomi.VApp.PropertyInfo[] rhs) {
         return new PropertyInfoArray(rhs);
      }
      /// <summary>
      /// Throws InvalidCastException when the element at index is not a PropertyInfo. Out-of-range
      /// handling is left to GetElement.
      /// </summary>
      public new global::Vmomi.VApp.PropertyInfo this[int index] {
         get { return (global::Vmomi.VApp.PropertyInfo)GetElement(index); }
      }
      /// <summary>
      /// Casting to object routes the call to ArrayObject's overload; without it, this method would
      /// call itself. Insert and Remove below use the same cast.
      /// </summary>
      public void Append(global::Vmomi.VApp.PropertyInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.PropertyInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.PropertyInfo item) {
         Remove((object)item);
      }
   }
}
