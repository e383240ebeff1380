// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   /// <summary>
   /// Mirrors Vmomi.Profile.Host.AnswerFile; the static PropertyPath root starts with the mirrored
   /// type and an empty path, and getters extend that path one name at a time.
   /// </summary>
   public class AnswerFile : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.AnswerFile);
      public AnswerFile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.AnswerFile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.AnswerFile(MirroredType, ""); }
      }
      /// <summary>
      /// The result type comes from the Vmomi.Profile namespace, not Profile.Host, and is a
      /// container, so only its Length is reachable from here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameterArray UserInput {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameterArray(this._Provider, this._Path + this._Resolver + "userInput"); }
      }
   }
   /// <summary>
   /// Holds no element accessor, just Length, whose path is this container's path, _Resolver and
   /// "length".
   /// </summary>
   public class AnswerFileArray : global::VmomiSupport.PropertyContainer {
      public AnswerFileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
