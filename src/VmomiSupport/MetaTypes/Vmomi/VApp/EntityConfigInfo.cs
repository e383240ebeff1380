// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Mostly leaf paths, several typed int? or bool?, so their recorded value type allows null. Key
   /// is the one getter that returns a builder, a ManagedEntity.
   /// </summary>
   public class EntityConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.EntityConfigInfo);
      public EntityConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Named Key but returns a ManagedEntity builder, so a path can continue into the entity's
      /// members. EntityConfigInfoArray's indexer keys on the matching Key member of the Vmomi
      /// object.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Key {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "key"); }
      }
      public global::QuabeVia.PropertyPath StartAction {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startAction", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath StartDelay {
         // StartDelay, StartOrder and StopDelay all record int?, so a null value stays distinct
         // from zero.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startDelay", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath StartOrder {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startOrder", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath StopAction {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stopAction", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath StopDelay {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stopDelay", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath Tag {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "tag", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath WaitingForGuest {
         // Recorded as bool?, unlike UserSearchResult.Group's plain bool.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "waitingForGuest", typeof(bool?)); }
      }
   }
   public class EntityConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public EntityConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Indexes by key.Key, the Vmomi object's own Key member. A null key throws
      /// NullReferenceException before QK is called.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfo this[global::Vmomi.VApp.EntityConfigInfo key] {
         // No _Resolver is inserted: the path is _Path followed directly by QK(key.Key).
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
