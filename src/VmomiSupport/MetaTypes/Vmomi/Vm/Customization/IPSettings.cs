// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path builder for per-adapter IP settings, reached from AdapterMapping.Adapter. It mixes list
   /// leaves, single-string leaves and one nested builder.
   /// </summary>
   public class IPSettings : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.IPSettings);
      public IPSettings(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IPSettings PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IPSettings(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DnsServerList {
         // This has the same name and recorded type as GlobalIPSettings.DnsServerList, but its
         // path runs through whatever led to this IPSettings builder.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsServerList", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Gateway {
         // Gateway is a StringArray leaf, whereas SubnetMask and both WINS members are single
         // strings.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "gateway", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Ip returns an IpGenerator builder, so PropertyPath.Ip continues with that type's members
      /// after "ip".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator Ip {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator(this._Provider, this._Path + this._Resolver + "ip"); }
      }
      public global::QuabeVia.PropertyPath PrimaryWINS {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "primaryWINS", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SecondaryWINS {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "secondaryWINS", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SubnetMask {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "subnetMask", typeof(string)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length.
   /// </summary>
   public class IPSettingsArray : global::VmomiSupport.PropertyContainer {
      public IPSettingsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
