// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Parameters for a clone: a target datastore plus optional network mappings, key-value
   /// properties, provisioning mode, per-entity resource mappings, resource settings and a target
   /// folder. The nested types supply the element shapes and typed arrays for the mapping lists.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CloneSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.VApp.CloneSpec NewInstance() {
         return (global::Vmomi.VApp.CloneSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.CloneSpec));
      }
      /// <summary>
      /// Location is the only member without OptionalAttribute, yet as a reference it starts null
      /// like the others; nothing in this class requires it to be set.
      /// </summary>
      protected global::Vmomi.Datastore mLocation;
      protected global::Vmomi.VApp.CloneSpec.NetworkMappingPairArray mNetworkMapping;
      protected global::Vmomi.KeyValueArray mProperty;
      /// <summary>
      /// Provisioning is kept as a string, not as the nested ProvisioningType enum. For example,
      /// ProvisioningType.thin.ToString() yields "thin", but the setter stores any string it is
      /// given.
      /// </summary>
      protected string mProvisioning;
      protected global::Vmomi.VApp.CloneSpec.ResourceMapArray mResourceMapping;
      protected global::Vmomi.ResourceConfigSpec mResourceSpec;
      protected global::Vmomi.Folder mVmFolder;
      [global::QuabeVia.FilteredAsAttribute("location")]
      public global::Vmomi.Datastore Location {
         get { return this.mLocation; }
         set { this.mLocation = value; }
      }
      /// <summary>
      /// A null mapping array and an empty one are different values: null leaves the member unset,
      /// while an empty array is a set member that holds no pairs.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("networkMapping")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.CloneSpec.NetworkMappingPairArray NetworkMapping {
         get { return this.mNetworkMapping; }
         set { this.mNetworkMapping = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyValueArray Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("provisioning")]
      [global::QuabeVia.OptionalAttribute()]
      public string Provisioning {
         get { return this.mProvisioning; }
         set { this.mProvisioning = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourceMapping")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.CloneSpec.ResourceMapArray ResourceMapping {
         get { return this.mResourceMapping; }
         set { this.mResourceMapping = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourceSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourceConfigSpec ResourceSpec {
         get { return this.mResourceSpec; }
         set { this.mResourceSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmFolder")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Folder VmFolder {
         get { return this.mVmFolder; }
         set { this.mVmFolder = value; }
      }
      /// <summary>
      /// Pairs a source network with a destination network; both members lack OptionalAttribute and
      /// start null until assigned.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkMappingPair : global::Vmomi.DynamicData {
         public static new global::Vmomi.VApp.CloneSpec.NetworkMappingPair NewInstance() {
            return (global::Vmomi.VApp.CloneSpec.NetworkMappingPair)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.CloneSpec.NetworkMappingPair));
         }
         protected global::Vmomi.Network mDestination;
         protected global::Vmomi.Network mSource;
         [global::QuabeVia.FilteredAsAttribute("destination")]
         public global::Vmomi.Network Destination {
            get { return this.mDestination; }
            set { this.mDestination = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("source")]
         public global::Vmomi.Network Source {
            get { return this.mSource; }
            set { this.mSource = value; }
         }
      }
      [System.Serializable]
      public class NetworkMappingPairArray : global::QuabeVia.ArrayObject {
         public NetworkMappingPairArray() {
         }
         public NetworkMappingPairArray(int capacity) : base(capacity) {
         }
         public NetworkMappingPairArray(global::Vmomi.VApp.CloneSpec.NetworkMappingPair[] c) : base(c) {
         }
         /// <summary>
         /// Wraps a plain NetworkMappingPair[] in a new instance. This lets spec.NetworkMapping =
         /// new[] { pair } compile through the implicit conversion.
         /// </summary>
         public static implicit operator NetworkMappingPairArray(global::Vmomi.VApp.CloneSpec.NetworkMappingPair[] rhs) {
            return new NetworkMappingPairArray(rhs);
         }
         public new global::Vmomi.VApp.CloneSpec.NetworkMappingPair this[int index] {
            // Read-only typed access: the element from GetElement is cast, so a stored element of
            // another type throws InvalidCastException here.
            get { return (global::Vmomi.VApp.CloneSpec.NetworkMappingPair)GetElement(index); }
         }
         public void Append(global::Vmomi.VApp.CloneSpec.NetworkMappingPair item) {
            // The object cast selects the inherited Append(object); without it the call would
            // resolve to this method again.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.VApp.CloneSpec.NetworkMappingPair val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.VApp.CloneSpec.NetworkMappingPair item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Declaration order gives thick the value 0 and thin 1, so reordering changes the numeric
      /// values of cast or stored enum values while the ToString names stay the same.
      /// </summary>
      public enum ProvisioningType {
         thick,
         thin,
      }
      /// <summary>
      /// One resource mapping entry: a required Source entity and an optional Location datastore
      /// for it.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ResourceMap : global::Vmomi.DynamicData {
         public static new global::Vmomi.VApp.CloneSpec.ResourceMap NewInstance() {
            return (global::Vmomi.VApp.CloneSpec.ResourceMap)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.CloneSpec.ResourceMap));
         }
         /// <summary>
         /// Location is optional per entry here, unlike the top-level CloneSpec.Location, which has
         /// no OptionalAttribute.
         /// </summary>
         protected global::Vmomi.Datastore mLocation;
         protected global::Vmomi.ManagedEntity mSource;
         [global::QuabeVia.FilteredAsAttribute("location")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore Location {
            get { return this.mLocation; }
            set { this.mLocation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("source")]
         public global::Vmomi.ManagedEntity Source {
            get { return this.mSource; }
            set { this.mSource = value; }
         }
      }
      [System.Serializable]
      public class ResourceMapArray : global::QuabeVia.ArrayObject {
         public ResourceMapArray() {
         }
         public ResourceMapArray(int capacity) : base(capacity) {
         }
         public ResourceMapArray(global::Vmomi.VApp.CloneSpec.ResourceMap[] c) : base(c) {
         }
         public static implicit operator ResourceMapArray(global::Vmomi.VApp.CloneSpec.ResourceMap[] rhs) {
            return new ResourceMapArray(rhs);
         }
         public new global::Vmomi.VApp.CloneSpec.ResourceMap this[int index] {
            get { return (global::Vmomi.VApp.CloneSpec.ResourceMap)GetElement(index); }
         }
         public void Append(global::Vmomi.VApp.CloneSpec.ResourceMap item) {
            // The object cast selects the inherited Append(object) instead of recursing into this
            // typed overload.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.VApp.CloneSpec.ResourceMap val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.VApp.CloneSpec.ResourceMap item) {
            // Remove likewise forwards through object; how a matching element is found is left to
            // the inherited Remove.
            Remove((object)item);
         }
      }
   }
}
