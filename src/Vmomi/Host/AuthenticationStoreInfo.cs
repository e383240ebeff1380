// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data object holding a single flag, Enabled, exposed under the name "enabled".
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AuthenticationStoreInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed NewInstance that hides the base one. It requests this exact type from DataObject.New
      /// and casts the result.
      /// </summary>
      public static new global::Vmomi.Host.AuthenticationStoreInfo NewInstance() {
         return (global::Vmomi.Host.AuthenticationStoreInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.AuthenticationStoreInfo));
      }
      /// <summary>
      /// Plain bool with no Optional attribute, so it defaults to false and always has a value,
      /// unlike the nullable optional fields in the other data types.
      /// </summary>
      protected bool mEnabled;
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
   }
   /// <summary>
   /// Typed ArrayObject wrapper. The implicit operator turns an AuthenticationStoreInfo[] into it.
   /// </summary>
   [System.Serializable]
   public class AuthenticationStoreInfoArray : global::QuabeVia.ArrayObject {
      public AuthenticationStoreInfoArray() {
      }
      public AuthenticationStoreInfoArray(int capacity) : base(capacity) {
      }
      public AuthenticationStoreInfoArray(global::Vmomi.Host.AuthenticationStoreInfo[] c) : base(c) {
      }
      public static implicit operator AuthenticationStoreInfoArray(global::Vmomi.Host.AuthenticationStoreInfo[] rhs) {
         return new AuthenticationStoreInfoArray(rhs);
      }
      public new global::Vmomi.Host.AuthenticationStoreInfo this[int index] {
         get { return (global::Vmomi.Host.AuthenticationStoreInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.AuthenticationStoreInfo item) {
         // The object cast routes to the base Append instead of recursing into this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.AuthenticationStoreInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.AuthenticationStoreInfo item) {
         Remove((object)item);
      }
   }
}
