// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Describes the paths of a host connection request. Each getter addresses where a field sits
   /// and holds no field value itself, and that includes the password fields.
   /// </summary>
   public class ConnectSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ConnectSpec);
      public ConnectSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Force {
         // Plain bool, so, unlike Port, its recorded value type does not admit null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "force", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath HostName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Password {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "password", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Port {
         // int?, so the recorded value type for the port admits null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "port", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath SslThumbprint {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sslThumbprint", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath UserName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VimAccountName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vimAccountName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VimAccountPassword {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vimAccountPassword", typeof(string)); }
      }
      /// <summary>
      /// The only member that is not a leaf: it returns the Folder meta type, so paths can continue
      /// below "vmFolder".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Folder VmFolder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "vmFolder"); }
      }
   }
   /// <summary>
   /// Container that offers only Length.
   /// </summary>
   public class ConnectSpecArray : global::VmomiSupport.PropertyContainer {
      public ConnectSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
