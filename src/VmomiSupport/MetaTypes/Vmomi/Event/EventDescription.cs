// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server EventDescription. Its nested EventDetail and EventArgDesc types have
   /// their own mirrored types and array classes, reached through EventInfo or through their own
   /// PropertyPath roots.
   /// </summary>
   public class EventDescription : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EventDescription);
      public EventDescription(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         // Returns this class's static field, so the root and every instance report the
         // EventDescription server type.
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventDetailArray EventInfo {
         // Returns an EventDetailArray. For example,
         // EventManager.PropertyPath.Description.EventInfo[d].FullFormat builds "" + R +
         // "description" + R + "eventInfo" + QK(d.Key) + R + "fullFormat", with R standing for
         // each step's _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventDetailArray(this._Provider, this._Path + this._Resolver + "eventInfo"); }
      }
      /// <summary>
      /// Although nested here, it derives from DynamicData, not from EventDescription, so it
      /// carries none of EventDescription's members.
      /// </summary>
      public class EventDetail : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Inside EventDetail, this field hides the enclosing class's private MirroredType, so
         /// GetMyType and the root below use the EventDetail server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Event.EventDescription.EventDetail);
         public EventDetail(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventDetail PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventDetail(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            // Key is recorded as typeof(System.Type), unlike Event.Key, which is an int. Code
            // reading this leaf must expect a type value.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(System.Type)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Category {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "category", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FormatOnDatacenter {
            // The FormatOn... leaves and FullFormat are string-typed siblings under the same
            // detail path and differ only in their wire names.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "formatOnDatacenter", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FormatOnComputeResource {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "formatOnComputeResource", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FormatOnHost {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "formatOnHost", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FormatOnVm {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "formatOnVm", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FullFormat {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullFormat", typeof(string)); }
         }
      }
      public class EventDetailArray : global::VmomiSupport.PropertyContainer {
         public EventDetailArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventDetail this[global::Vmomi.Event.EventDescription.EventDetail key] {
            // Here too the element segment is QK(key.Key). The server EventDetail object passed in
            // supplies the selection only through its Key member.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventDetail(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// No member of EventDescription returns this type or its array, so in this code it is
      /// reached only through its own PropertyPath root.
      /// </summary>
      public class EventArgDesc : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Event.EventDescription.EventArgDesc);
         public EventArgDesc(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventArgDesc PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription.EventArgDesc(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription Description {
            // Returns an ElementDescription mirror, so that type's members extend the path past
            // "description".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "description"); }
         }
      }
      public class EventArgDescArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Has no indexer, only Length, so single elements cannot be chosen through this mirror.
         /// </summary>
         public EventArgDescArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class EventDescriptionArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Likewise exposes only Length, with no way to select one EventDescription from it.
      /// </summary>
      public EventDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
