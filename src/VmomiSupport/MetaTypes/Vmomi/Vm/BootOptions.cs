// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Exposes boot option fields as leaf paths. The third constructor argument records the CLR type
   /// expected at that path: nullable `long` for the delays and nullable `bool` for the flags.
   /// </summary>
   public class BootOptions : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.BootOptions);
      public BootOptions(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the mirrored server type rather than this path class.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root path with an empty prefix; `BootOptions.PropertyPath.BootDelay` yields "" +
      /// `_Resolver` + "bootDelay".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.BootOptions PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.BootOptions(MirroredType, ""); }
      }
      /// <summary>
      /// Nothing is cached. Each read constructs a new `PropertyPath`, so two reads give distinct
      /// objects with equal path strings.
      /// </summary>
      public global::QuabeVia.PropertyPath BootDelay {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bootDelay", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath BootRetryDelay {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bootRetryDelay", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath BootRetryEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bootRetryEnabled", typeof(bool?)); }
      }
      /// <summary>
      /// The string must match the server member name exactly, including the capitals in "BIOS";
      /// only the C# name is free to differ.
      /// </summary>
      public global::QuabeVia.PropertyPath EnterBIOSSetup {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enterBIOSSetup", typeof(bool?)); }
      }
   }
   /// <summary>
   /// `Length` is built without a type argument, unlike the typed leaf paths in the class above.
   /// </summary>
   public class BootOptionsArray : global::VmomiSupport.PropertyContainer {
      public BootOptionsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
