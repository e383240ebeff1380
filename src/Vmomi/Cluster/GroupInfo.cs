// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GroupInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// DataObject.New builds the object for this Type and the cast returns it as a GroupInfo;
      /// `new` hides the inherited factory.
      /// </summary>
      public static new global::Vmomi.Cluster.GroupInfo NewInstance() {
         return (global::Vmomi.Cluster.GroupInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.GroupInfo));
      }
      /// <summary>
      /// Starts as an empty string, not null, so Name reads "" until something sets it.
      /// </summary>
      protected string mName = "";
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
   [System.Serializable]
   public class GroupInfoArray : global::QuabeVia.ArrayObject {
      public GroupInfoArray() {
      }
      public GroupInfoArray(int capacity) : base(capacity) {
      }
      public GroupInfoArray(global::Vmomi.Cluster.GroupInfo[] c) : base(c) {
      }
      /// <summary>
      /// Lets a GroupInfo[] be passed wherever a GroupInfoArray is expected by wrapping it through
      /// the array constructor.
      /// </summary>
      public static implicit operator GroupInfoArray(global::Vmomi.Cluster.GroupInfo[] rhs) {
         return new GroupInfoArray(rhs);
      }
      public new global::Vmomi.Cluster.GroupInfo this[int index] {
         get { return (global::Vmomi.Cluster.GroupInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.GroupInfo item) {
         // The cast to object selects the base overload; without it, overload resolution picks
         // this method again and the call recurses without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.GroupInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.GroupInfo item) {
         Remove((object)item);
      }
   }
}
