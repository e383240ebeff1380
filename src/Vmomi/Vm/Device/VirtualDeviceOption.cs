// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDeviceOption : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Device.VirtualDeviceOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualDeviceOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDeviceOption));
      }
      protected global::Vmomi.Option.BoolOption mAutoAssignController;
      /// <summary>
      /// The trailing underscore is needed because this class also declares a nested type named
      /// BackingOption, and C# does not allow a member to share a name with a nested type of the
      /// same class. ConnectOption_ follows the same rule.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOptionArray mBackingOption_;
      protected global::Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption mConnectOption_;
      /// <summary>
      /// Type and ControllerType hold System.Type objects, not names. ControllerType is optional
      /// and stays null when unset, while Type is not marked Optional.
      /// </summary>
      protected System.Type mControllerType;
      /// <summary>
      /// Null when unset. This class does not relate the number to BackingOption_, so a caller that
      /// uses it as an index must check it against that array's length itself.
      /// </summary>
      protected int? mDefaultBackingOptionIndex;
      /// <summary>
      /// Deprecated and PlugAndPlay are plain bools that read false until set, with no unset state.
      /// </summary>
      protected bool mDeprecated;
      protected bool mPlugAndPlay;
      protected System.Type mType;
      [global::QuabeVia.FilteredAsAttribute("autoAssignController")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption AutoAssignController {
         get { return this.mAutoAssignController; }
         set { this.mAutoAssignController = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("backingOption")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOptionArray BackingOption_ {
         get { return this.mBackingOption_; }
         set { this.mBackingOption_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("connectOption")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption ConnectOption_ {
         get { return this.mConnectOption_; }
         set { this.mConnectOption_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("controllerType")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type ControllerType {
         get { return this.mControllerType; }
         set { this.mControllerType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultBackingOptionIndex")]
      [global::QuabeVia.OptionalAttribute()]
      public int? DefaultBackingOptionIndex {
         get { return this.mDefaultBackingOptionIndex; }
         set { this.mDefaultBackingOptionIndex = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deprecated")]
      public bool Deprecated {
         get { return this.mDeprecated; }
         set { this.mDeprecated = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("plugAndPlay")]
      public bool PlugAndPlay {
         get { return this.mPlugAndPlay; }
         set { this.mPlugAndPlay = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      public System.Type Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class BackingOption : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption));
         }
      }
      [System.Serializable]
      public class BackingOptionArray : global::QuabeVia.ArrayObject {
         public BackingOptionArray() {
         }
         public BackingOptionArray(int capacity) : base(capacity) {
         }
         public BackingOptionArray(global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption[] c) : base(c) {
         }
         public static implicit operator BackingOptionArray(global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption[] rhs) {
            return new BackingOptionArray(rhs);
         }
         public new global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption this[int index] {
            // Throws InvalidCastException if an element is not a BackingOption; elements of any
            // derived option class, such as FileBackingOption, pass the cast.
            get { return (global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption)GetElement(index); }
         }
         public void Append(global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConnectOption : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.ConnectOption));
         }
         /// <summary>
         /// Neither property is marked Optional, yet both fields are reference types that stay null
         /// until assigned.
         /// </summary>
         protected global::Vmomi.Option.BoolOption mAllowGuestControl;
         protected global::Vmomi.Option.BoolOption mStartConnected;
         [global::QuabeVia.FilteredAsAttribute("allowGuestControl")]
         public global::Vmomi.Option.BoolOption AllowGuestControl {
            get { return this.mAllowGuestControl; }
            set { this.mAllowGuestControl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startConnected")]
         public global::Vmomi.Option.BoolOption StartConnected {
            get { return this.mStartConnected; }
            set { this.mStartConnected = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class URIBackingOption : global::Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         public static new global::Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption));
         }
         protected global::Vmomi.Option.ChoiceOption mDirections;
         [global::QuabeVia.FilteredAsAttribute("directions")]
         public global::Vmomi.Option.ChoiceOption Directions {
            get { return this.mDirections; }
            set { this.mDirections = value; }
         }
         /// <summary>
         /// By declaration order server is 0 and client is 1, so reordering the members changes
         /// their numeric values, and renaming them changes ToString and Enum.Parse results.
         /// </summary>
         public enum Direction {
            server,
            client,
         }
      }
   }
   [System.Serializable]
   public class VirtualDeviceOptionArray : global::QuabeVia.ArrayObject {
      public VirtualDeviceOptionArray() {
      }
      public VirtualDeviceOptionArray(int capacity) : base(capacity) {
      }
      public VirtualDeviceOptionArray(global::Vmomi.Vm.Device.VirtualDeviceOption[] c) : base(c) {
      }
      public static implicit operator VirtualDeviceOptionArray(global::Vmomi.Vm.Device.VirtualDeviceOption[] rhs) {
         return new VirtualDeviceOptionArray(rhs);
      }
      public new global::Vmomi.Vm.Device.VirtualDeviceOption this[int index] {
         get { return (global::Vmomi.Vm.Device.VirtualDeviceOption)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Device.VirtualDeviceOption item) {
         // The object cast selects the inherited overload; dropping it would make this method call
         // itself without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Device.VirtualDeviceOption val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Device.VirtualDeviceOption item) {
         Remove((object)item);
      }
   }
}
