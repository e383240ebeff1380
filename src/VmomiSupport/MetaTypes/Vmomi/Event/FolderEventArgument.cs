// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Builds paths for FolderEventArgument on top of EntityEventArgument. It inherits Name and adds
   /// a step into the Folder builder.
   /// </summary>
   public class FolderEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.FolderEventArgument);
      public FolderEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's private MirroredType so that base code resolves FolderEventArgument.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.FolderEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.FolderEventArgument(MirroredType, ""); }
      }
      /// <summary>
      /// Wraps _Path + _Resolver + "folder" in a Folder builder. From the empty-path root, that is
      /// _Resolver followed by "folder".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Folder Folder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "folder"); }
      }
   }
   public class FolderEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public FolderEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Gives the element count as an untyped path.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
