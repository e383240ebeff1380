// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data holder whose Level is a plain int, 0 until set, while the four register fields and
   /// Vendor are optional strings that stay null until assigned. The setters store whatever string
   /// is given without parsing or checking it.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CpuIdInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory that hides the base NewInstance and casts what DataObject.New returns for
      /// this type.
      /// </summary>
      public static new global::Vmomi.Host.CpuIdInfo NewInstance() {
         return (global::Vmomi.Host.CpuIdInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.CpuIdInfo));
      }
      protected int mLevel;
      protected string mEax;
      protected string mEbx;
      protected string mEcx;
      protected string mEdx;
      protected string mVendor;
      [global::QuabeVia.FilteredAsAttribute("level")]
      public int Level {
         get { return this.mLevel; }
         set { this.mLevel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eax")]
      [global::QuabeVia.OptionalAttribute()]
      public string Eax {
         get { return this.mEax; }
         set { this.mEax = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ebx")]
      [global::QuabeVia.OptionalAttribute()]
      public string Ebx {
         get { return this.mEbx; }
         set { this.mEbx = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ecx")]
      [global::QuabeVia.OptionalAttribute()]
      public string Ecx {
         get { return this.mEcx; }
         set { this.mEcx = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("edx")]
      [global::QuabeVia.OptionalAttribute()]
      public string Edx {
         get { return this.mEdx; }
         set { this.mEdx = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendor")]
      [global::QuabeVia.OptionalAttribute()]
      public string Vendor {
         get { return this.mVendor; }
         set { this.mVendor = value; }
      }
   }
   /// <summary>
   /// Declared at namespace level, not nested, unlike the ConnectInfo arrays. It follows the same
   /// typed wrapper pattern over ArrayObject.
   /// </summary>
   [System.Serializable]
   public class CpuIdInfoArray : global::QuabeVia.ArrayObject {
      public CpuIdInfoArray() {
      }
      public CpuIdInfoArray(int capacity) : base(capacity) {
      }
      public CpuIdInfoArray(global::Vmomi.Host.CpuIdInfo[] c) : base(c) {
      }
      /// <summary>
      /// Lets a CpuIdInfo[] be used wherever this wrapper is expected; the array is handed to the
      /// base constructor.
      /// </summary>
      public static implicit operator CpuIdInfoArray(global::Vmomi.Host.CpuIdInfo[] rhs) {
         return new CpuIdInfoArray(rhs);
      }
      /// <summary>
      /// Read-only typed access: an element of another type throws InvalidCastException, and a null
      /// element yields null.
      /// </summary>
      public new global::Vmomi.Host.CpuIdInfo this[int index] {
         get { return (global::Vmomi.Host.CpuIdInfo)GetElement(index); }
      }
      /// <summary>
      /// Casting to object sends the call to the base overload; without the cast, this method would
      /// resolve to itself and recurse.
      /// </summary>
      public void Append(global::Vmomi.Host.CpuIdInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.CpuIdInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.CpuIdInfo item) {
         Remove((object)item);
      }
   }
}
