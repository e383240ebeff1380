// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Target info for a USB device; Description and PhysicalPath carry no Optional attribute and
   /// start as empty strings, while Speed_ and Summary are optional references that stay null until
   /// set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UsbInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.UsbInfo NewInstance() {
         return (global::Vmomi.Vm.UsbInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.UsbInfo));
      }
      protected string mDescription = "";
      protected string mPhysicalPath = "";
      /// <summary>
      /// Holds speeds as strings in a StringArray rather than as Speed enum values, so nothing here
      /// checks that an entry names a member of Speed.
      /// </summary>
      protected global::QuabeVia.StringArray mSpeed_;
      protected global::Vmomi.Host.Summary mSummary;
      [global::QuabeVia.FilteredAsAttribute("description")]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("physicalPath")]
      public string PhysicalPath {
         get { return this.mPhysicalPath; }
         set { this.mPhysicalPath = value; }
      }
      /// <summary>
      /// The underscore avoids a clash with the nested enum Speed, since C# forbids a property and
      /// a nested type with one name in a class.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("speed")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Speed_ {
         get { return this.mSpeed_; }
         set { this.mSpeed_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("summary")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.Summary Summary {
         get { return this.mSummary; }
         set { this.mSummary = value; }
      }
      /// <summary>
      /// Members take values 0 to 3 in declaration order: for example, Speed.high is 2, and
      /// Speed.high.ToString() gives "high", which is how an enum value compares with a Speed_
      /// string.
      /// </summary>
      public enum Speed {
         low,
         full,
         high,
         superSpeed,
      }
   }
   /// <summary>
   /// Typed wrapper whose (object) casts in Append, Insert and Remove reach the base overloads
   /// instead of recursing.
   /// </summary>
   [System.Serializable]
   public class UsbInfoArray : global::QuabeVia.ArrayObject {
      public UsbInfoArray() {
      }
      public UsbInfoArray(int capacity) : base(capacity) {
      }
      public UsbInfoArray(global::Vmomi.Vm.UsbInfo[] c) : base(c) {
      }
      public static implicit operator UsbInfoArray(global::Vmomi.Vm.UsbInfo[] rhs) {
         return new UsbInfoArray(rhs);
      }
      public new global::Vmomi.Vm.UsbInfo this[int index] {
         get { return (global::Vmomi.Vm.UsbInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.UsbInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.UsbInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.UsbInfo item) {
         Remove((object)item);
      }
   }
}
