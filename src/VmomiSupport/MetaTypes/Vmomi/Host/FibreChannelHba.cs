// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Extends the HostBusAdapter navigator, so the base's property getters stay reachable. The
   /// GetMyType override makes it report the Fibre Channel server type instead.
   /// </summary>
   public class FibreChannelHba : global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FibreChannelHba);
      public FibreChannelHba(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelHba PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelHba(MirroredType, ""); }
      }
      /// <summary>
      /// Both world wide names are typed long. FibreChannelTargetTransport declares the same two
      /// names separately, because it doesn't derive from this class.
      /// </summary>
      public global::QuabeVia.PropertyPath PortWorldWideName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portWorldWideName", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath NodeWorldWideName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nodeWorldWideName", typeof(long)); }
      }
   }
   public class FibreChannelHbaArray : global::VmomiSupport.PropertyContainer {
      public FibreChannelHbaArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike the agent manager and firewall indexers, this one passes key.Key to QK. A null key
      /// therefore throws NullReferenceException before QK runs. The result is appended with no
      /// _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelHba this[global::Vmomi.Host.FibreChannelHba key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelHba(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
