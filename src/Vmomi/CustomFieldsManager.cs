// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomFieldsManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so code outside this assembly can create an
      /// instance only through a derived type.
      /// </summary>
      protected internal CustomFieldsManager() {
      }
      /// <summary>
      /// Reads the "field" property by passing its path from VmomiSupport.MetaTypes to the
      /// inherited InvokePropertyGet, then casts the object it returns. A null result stays null. A
      /// result of any other type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("field")]
      public global::Vmomi.CustomFieldsManager.FieldDefArray GetField() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.PropertyPath.Field);
         return (global::Vmomi.CustomFieldsManager.FieldDefArray)rv;
      }
      /// <summary>
      /// The asynchronous twin uses the same property path but hands the handler h to
      /// InvokePropertyGet. It returns the PropertyInvocation without waiting and without casting,
      /// so no FieldDefArray is produced here.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("field")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetField(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.PropertyPath.Field);
      }
      /// <summary>
      /// The argument array is positional and follows the parameter order. Optional arguments left
      /// out still take their slot as null, so name is always index 0 and fieldPolicy index 3. The
      /// returned object is cast to FieldDef.
      /// </summary>
      public global::Vmomi.CustomFieldsManager.FieldDef AddFieldDefinition(string name, [global::QuabeVia.OptionalAttribute()]System.Type moType, [global::QuabeVia.OptionalAttribute()]object fieldDefPolicy, [global::QuabeVia.OptionalAttribute()]object fieldPolicy) {
         object[] args = new object[] {name, moType, fieldDefPolicy, fieldPolicy};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.AddFieldDefinition, args);
         return (global::Vmomi.CustomFieldsManager.FieldDef)rv;
      }
      /// <summary>
      /// The asynchronous twin builds the same four-slot array. If a parameter is added or
      /// reordered, both overloads must change together, or the two will send different argument
      /// layouts for one descriptor.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddFieldDefinition(string name, [global::QuabeVia.OptionalAttribute()]System.Type moType, [global::QuabeVia.OptionalAttribute()]object fieldDefPolicy, [global::QuabeVia.OptionalAttribute()]object fieldPolicy, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, moType, fieldDefPolicy, fieldPolicy};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.AddFieldDefinition, args);
      }
      /// <summary>
      /// The key and the new name travel as a two-slot array. This wrapper returns nothing, so
      /// whatever InvokeMethod yields is discarded.
      /// </summary>
      public void RenameFieldDefinition(int key, string name) {
         object[] args = new object[] {key, name};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.RenameFieldDefinition, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RenameFieldDefinition(int key, string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key, name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.RenameFieldDefinition, args);
      }
      /// <summary>
      /// Sends a one-slot array holding only the key. The key is not checked against any FieldDef
      /// here before the call.
      /// </summary>
      public void RemoveFieldDefinition(int key) {
         object[] args = new object[] {key};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.RemoveFieldDefinition, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveFieldDefinition(int key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.RemoveFieldDefinition, args);
      }
      /// <summary>
      /// The order is entity, key, value. The int key is passed unchanged, and the entity may be
      /// any ManagedEntity subclass.
      /// </summary>
      public void SetField(global::Vmomi.ManagedEntity entity, int key, string value) {
         object[] args = new object[] {entity, key, value};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.SetField, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetField(global::Vmomi.ManagedEntity entity, int key, string value, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, key, value};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.SetField, args);
      }
      /// <summary>
      /// A data object with three members. Each property carries its lowercase name in
      /// FilteredAsAttribute, and that string must stay unchanged if the C# property is renamed.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FieldDef : global::Vmomi.DynamicData {
         /// <summary>
         /// The method is declared static new, so it hides the base factory. It asks DataObject.New
         /// for this exact type and casts the result, so FieldDef.NewInstance yields a FieldDef.
         /// </summary>
         public static new global::Vmomi.CustomFieldsManager.FieldDef NewInstance() {
            return (global::Vmomi.CustomFieldsManager.FieldDef)global::QuabeVia.DataObject.New(typeof(global::Vmomi.CustomFieldsManager.FieldDef));
         }
         /// <summary>
         /// The fields are protected so that derived data objects can reach them. mKey defaults to
         /// 0.
         /// </summary>
         protected int mKey;
         /// <summary>
         /// Starting at "" means Name reads as empty rather than null on a fresh instance.
         /// </summary>
         protected string mName = "";
         /// <summary>
         /// With no initializer this is null until set, which matches the OptionalAttribute on
         /// ManagedObjectType.
         /// </summary>
         protected System.Type mManagedObjectType;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public int Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("managedObjectType")]
         [global::QuabeVia.OptionalAttribute()]
         public System.Type ManagedObjectType {
            get { return this.mManagedObjectType; }
            set { this.mManagedObjectType = value; }
         }
      }
      /// <summary>
      /// A typed wrapper over ArrayObject. The typed members below only cast to and from object
      /// around the base storage.
      /// </summary>
      [System.Serializable]
      public class FieldDefArray : global::QuabeVia.ArrayObject {
         public FieldDefArray() {
         }
         public FieldDefArray(int capacity) : base(capacity) {
         }
         public FieldDefArray(global::Vmomi.CustomFieldsManager.FieldDef[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain FieldDef[] be used wherever a FieldDefArray is expected by wrapping it
         /// through the array constructor.
         /// </summary>
         public static implicit operator FieldDefArray(global::Vmomi.CustomFieldsManager.FieldDef[] rhs) {
            return new FieldDefArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer. An element stored as some other type through the object-typed
         /// base members throws InvalidCastException when read here.
         /// </summary>
         public new global::Vmomi.CustomFieldsManager.FieldDef this[int index] {
            get { return (global::Vmomi.CustomFieldsManager.FieldDef)GetElement(index); }
         }
         /// <summary>
         /// The cast to object is required. Without it, overload resolution would pick this same
         /// method and recurse until the stack overflows.
         /// </summary>
         public void Append(global::Vmomi.CustomFieldsManager.FieldDef item) {
            Append((object)item);
         }
         /// <summary>
         /// The cast to object sends the call to the base Insert, for the same recursion reason as
         /// Append.
         /// </summary>
         public void Insert(int index, global::Vmomi.CustomFieldsManager.FieldDef val) {
            Insert(index, (object)val);
         }
         /// <summary>
         /// The cast to object sends the call to the base Remove rather than back into this method.
         /// </summary>
         public void Remove(global::Vmomi.CustomFieldsManager.FieldDef item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// The base data object carries only Key. StringValue derives from it, so a Value reference
      /// may hold a StringValue.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Value : global::Vmomi.DynamicData {
         /// <summary>
         /// Like FieldDef.NewInstance, it is static new and casts the DataObject.New result to this
         /// exact type.
         /// </summary>
         public static new global::Vmomi.CustomFieldsManager.Value NewInstance() {
            return (global::Vmomi.CustomFieldsManager.Value)global::QuabeVia.DataObject.New(typeof(global::Vmomi.CustomFieldsManager.Value));
         }
         protected int mKey;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public int Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
      }
      /// <summary>
      /// Because StringValue derives from Value, this array can hold StringValue elements, and the
      /// indexer returns them typed as Value.
      /// </summary>
      [System.Serializable]
      public class ValueArray : global::QuabeVia.ArrayObject {
         public ValueArray() {
         }
         public ValueArray(int capacity) : base(capacity) {
         }
         public ValueArray(global::Vmomi.CustomFieldsManager.Value[] c) : base(c) {
         }
         public static implicit operator ValueArray(global::Vmomi.CustomFieldsManager.Value[] rhs) {
            return new ValueArray(rhs);
         }
         public new global::Vmomi.CustomFieldsManager.Value this[int index] {
            get { return (global::Vmomi.CustomFieldsManager.Value)GetElement(index); }
         }
         public void Append(global::Vmomi.CustomFieldsManager.Value item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.CustomFieldsManager.Value val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.CustomFieldsManager.Value item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Inherits Key from Value and adds one string payload.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class StringValue : global::Vmomi.CustomFieldsManager.Value {
         public static new global::Vmomi.CustomFieldsManager.StringValue NewInstance() {
            return (global::Vmomi.CustomFieldsManager.StringValue)global::QuabeVia.DataObject.New(typeof(global::Vmomi.CustomFieldsManager.StringValue));
         }
         /// <summary>
         /// Defaults to "", so Value is never null unless a caller assigns null.
         /// </summary>
         protected string mValue = "";
         [global::QuabeVia.FilteredAsAttribute("value")]
         public string Value {
            get { return this.mValue; }
            set { this.mValue = value; }
         }
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray rather than ArrayObject, because its elements are
   /// managed-object proxies.
   /// </summary>
   [System.Serializable]
   public class CustomFieldsManagerArray : global::QuabeVia.ManagedObjectArray {
      public CustomFieldsManagerArray() {
      }
      public CustomFieldsManagerArray(int capacity) : base(capacity) {
      }
      public CustomFieldsManagerArray(global::Vmomi.CustomFieldsManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into an array with Enumerable.ToArray, which throws
      /// ArgumentNullException on a null collection. Element types are not checked here, so a wrong
      /// element only fails later at the indexer cast.
      /// </summary>
      public CustomFieldsManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator CustomFieldsManagerArray(global::Vmomi.CustomFieldsManager[] rhs) {
         return new CustomFieldsManagerArray(rhs);
      }
      /// <summary>
      /// Casts each stored element back to CustomFieldsManager, and throws InvalidCastException for
      /// any other managed object.
      /// </summary>
      public new global::Vmomi.CustomFieldsManager this[int index] {
         get { return (global::Vmomi.CustomFieldsManager)GetElement(index); }
      }
      /// <summary>
      /// The cast to object reaches the base Append and avoids calling this overload again.
      /// </summary>
      public void Append(global::Vmomi.CustomFieldsManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.CustomFieldsManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.CustomFieldsManager item) {
         Remove((object)item);
      }
   }
}
