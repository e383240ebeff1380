// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Meta type for the server custom fields manager. Each member getter returns a new path object
   /// whose path is the parent's path, the _Resolver string and the member name joined in that
   /// order, so accessors chain. For example, PropertyPath.Field.Length builds "" + R + "field" + R
   /// + "length", where R is each object's _Resolver.
   /// </summary>
   public class CustomFieldsManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Static field initializers run in textual order before the static constructor body, so this
      /// is already set when the constructor below builds its MethodNameProvider from it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.CustomFieldsManager);
      /// <summary>
      /// These null initializers run first and are then overwritten by the static constructor.
      /// Because the fields are readonly, no other code can assign them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AddFieldDefinition = null;
      public static readonly global::QuabeVia.MethodName RenameFieldDefinition = null;
      public static readonly global::QuabeVia.MethodName RemoveFieldDefinition = null;
      public static readonly global::QuabeVia.MethodName SetField = null;
      public CustomFieldsManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager PropertyPath {
         // Starts a path chain: the mirrored type is passed as the provider with an empty path,
         // and every getter below forwards _Provider unchanged. Each call makes a fresh object;
         // nothing is cached.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager(MirroredType, ""); }
      }
      static CustomFieldsManager() {
         // One provider, built on this type, serves all four lookups, and each lookup passes the
         // same string twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AddFieldDefinition = mnp["AddFieldDefinition", "AddFieldDefinition"];
         RenameFieldDefinition = mnp["RenameFieldDefinition", "RenameFieldDefinition"];
         RemoveFieldDefinition = mnp["RemoveFieldDefinition", "RemoveFieldDefinition"];
         SetField = mnp["SetField", "SetField"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.FieldDefArray Field {
         // Returns a container rather than a leaf path, so callers can go on to pick one
         // definition through its indexer or ask for Length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.FieldDefArray(this._Provider, this._Path + this._Resolver + "field"); }
      }
      public class FieldDef : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Being declared inside the nested class, this hides the outer MirroredType, so GetMyType
         /// and PropertyPath here use FieldDef's type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.CustomFieldsManager.FieldDef);
         public FieldDef(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.FieldDef PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.FieldDef(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            // Each leaf path records the value type it holds; here the key is an int.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ManagedObjectType {
            // Recorded with System.Type as its value type, unlike the int and string members
            // beside it.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "managedObjectType", typeof(System.Type)); }
         }
      }
      public class FieldDefArray : global::VmomiSupport.PropertyContainer {
         public FieldDefArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.FieldDef this[global::Vmomi.CustomFieldsManager.FieldDef key] {
            // Picks one element by appending QK applied to the definition's Key directly after
            // _Path, with no _Resolver between them. The chain can then continue into FieldDef's
            // members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.FieldDef(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            // Uses the constructor that takes no value type, unlike the member paths.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Value : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// A separate private field from FieldDef's, so Value reports its own mirrored type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.CustomFieldsManager.Value);
         public Value(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.Value PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.Value(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
         }
      }
      public class ValueArray : global::VmomiSupport.PropertyContainer {
         public ValueArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.Value this[global::Vmomi.CustomFieldsManager.Value key] {
            // Same scheme as FieldDefArray: QK of the value's Key is appended to _Path without
            // _Resolver.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.Value(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from the Value meta type, so it inherits the Key path. Its own private
      /// MirroredType and GetMyType override make it report the StringValue type rather than
      /// Value's.
      /// </summary>
      public class StringValue : global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.Value {
         private static System.Type MirroredType = typeof(global::Vmomi.CustomFieldsManager.StringValue);
         public StringValue(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.StringValue PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.StringValue(MirroredType, ""); }
         }
         /// <summary>
         /// Inside this class the simple name Value now means this property, so the base type can
         /// only be reached through a qualified name. The path records string as its value type.
         /// </summary>
         public global::QuabeVia.PropertyPath Value {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
         }
      }
      public class StringValueArray : global::VmomiSupport.PropertyContainer {
         public StringValueArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.StringValue this[global::Vmomi.CustomFieldsManager.StringValue key] {
            // QK of the element's Key picks the element; the result is a StringValue meta type, so
            // both Key and Value stay reachable.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.StringValue(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class CustomFieldsManagerArray : global::VmomiSupport.PropertyContainer {
      public CustomFieldsManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager this[global::Vmomi.CustomFieldsManager key] {
         // Unlike the nested arrays, this passes the whole key object to QK, not its Key member.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
