// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of Customization.UserData with four members. Only ComputerName leads further; the rest
   /// are string leaves.
   /// </summary>
   public class UserData : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.UserData);
      public UserData(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Empty-path root; UserData.PropertyPath.OrgName yields "" + _Resolver + "orgName".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.UserData PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.UserData(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the same NameGenerator mirror type as LinuxPrep.HostName; only the final segment,
      /// "computerName", differs.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator ComputerName {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator(this._Provider, this._Path + this._Resolver + "computerName"); }
      }
      /// <summary>
      /// FullName, OrgName and ProductId differ only in segment text, and each getter builds a
      /// fresh PropertyPath on every access.
      /// </summary>
      public global::QuabeVia.PropertyPath FullName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath OrgName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "orgName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ProductId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "productId", typeof(string)); }
      }
   }
   /// <summary>
   /// Array mirror exposing only Length.
   /// </summary>
   public class UserDataArray : global::VmomiSupport.PropertyContainer {
      public UserDataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
