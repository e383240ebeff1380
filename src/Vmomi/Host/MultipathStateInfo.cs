// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data object with one optional member that holds a list of Path entries; the nested Path and
   /// PathArray types below define the element and the list.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MultipathStateInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance: it asks DataObject.New for this exact type and casts the
      /// result. The cast throws InvalidCastException if an object of another type comes back.
      /// </summary>
      public static new global::Vmomi.Host.MultipathStateInfo NewInstance() {
         return (global::Vmomi.Host.MultipathStateInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathStateInfo));
      }
      /// <summary>
      /// Starts null, which matches the OptionalAttribute on Path_, so code must check for null
      /// before indexing or appending.
      /// </summary>
      protected global::Vmomi.Host.MultipathStateInfo.PathArray mPath_;
      [global::QuabeVia.FilteredAsAttribute("path")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.MultipathStateInfo.PathArray Path_ {
         get { return this.mPath_; }
         set { this.mPath_ = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Path : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MultipathStateInfo.Path NewInstance() {
            return (global::Vmomi.Host.MultipathStateInfo.Path)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathStateInfo.Path));
         }
         /// <summary>
         /// Both Path members are required and start as "" rather than null, so a new Path reads
         /// empty strings until they are set.
         /// </summary>
         protected string mName = "";
         protected string mPathState = "";
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pathState")]
         public string PathState {
            get { return this.mPathState; }
            set { this.mPathState = value; }
         }
      }
      /// <summary>
      /// Typed list over ArrayObject that exposes Path-typed overloads in place of the base
      /// object-typed ones.
      /// </summary>
      [System.Serializable]
      public class PathArray : global::QuabeVia.ArrayObject {
         public PathArray() {
         }
         public PathArray(int capacity) : base(capacity) {
         }
         public PathArray(global::Vmomi.Host.MultipathStateInfo.Path[] c) : base(c) {
         }
         public static implicit operator PathArray(global::Vmomi.Host.MultipathStateInfo.Path[] rhs) {
            return new PathArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer with a get-only version that casts each element to Path. An
         /// element of another type, stored through a base object overload, makes this cast throw
         /// InvalidCastException.
         /// </summary>
         public new global::Vmomi.Host.MultipathStateInfo.Path this[int index] {
            get { return (global::Vmomi.Host.MultipathStateInfo.Path)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.MultipathStateInfo.Path item) {
            // The cast to object selects the base ArrayObject overload. Without it, overload
            // resolution would choose this same method, which would recurse until the stack
            // overflows; Insert and Remove below rely on the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.MultipathStateInfo.Path val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.MultipathStateInfo.Path item) {
            Remove((object)item);
         }
      }
   }
}
