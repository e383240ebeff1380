// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Key names the host and has no OptionalAttribute, so every entry should carry one. Enabled and
   /// Behavior are nullable, so an unset value stays null rather than reading as false or as the
   /// first enum member.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DpmHostConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DpmHostConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.DpmHostConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DpmHostConfigInfo));
      }
      protected global::Vmomi.HostSystem mKey;
      protected bool? mEnabled;
      /// <summary>
      /// The type is the enum nested in DpmConfigInfo, so a per-host value and the cluster default
      /// share the same two members, manual and automated.
      /// </summary>
      protected global::Vmomi.Cluster.DpmConfigInfo.DpmBehavior? mBehavior;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public global::Vmomi.HostSystem Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("behavior")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmConfigInfo.DpmBehavior? Behavior {
         get { return this.mBehavior; }
         set { this.mBehavior = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject. The indexer casts each stored element back to
   /// DpmHostConfigInfo, so an element of any other type throws InvalidCastException when it is
   /// read, not when it is added.
   /// </summary>
   [System.Serializable]
   public class DpmHostConfigInfoArray : global::QuabeVia.ArrayObject {
      public DpmHostConfigInfoArray() {
      }
      public DpmHostConfigInfoArray(int capacity) : base(capacity) {
      }
      public DpmHostConfigInfoArray(global::Vmomi.Cluster.DpmHostConfigInfo[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain DpmHostConfigInfo[] be assigned wherever this wrapper is expected, by handing
      /// the array to the base constructor.
      /// </summary>
      public static implicit operator DpmHostConfigInfoArray(global::Vmomi.Cluster.DpmHostConfigInfo[] rhs) {
         return new DpmHostConfigInfoArray(rhs);
      }
      public new global::Vmomi.Cluster.DpmHostConfigInfo this[int index] {
         get { return (global::Vmomi.Cluster.DpmHostConfigInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DpmHostConfigInfo item) {
         // The cast to object makes the call bind to the inherited overload. Without it, overload
         // resolution would pick this method again and recurse without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DpmHostConfigInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DpmHostConfigInfo item) {
         Remove((object)item);
      }
   }
}
