// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmMessageEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.VmMessageEvent NewInstance() {
         return (global::Vmomi.Event.VmMessageEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.VmMessageEvent));
      }
      protected global::Vmomi.Vm.MessageArray mMessageInfo;
      [global::QuabeVia.FilteredAsAttribute("messageInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.MessageArray MessageInfo {
         get { return this.mMessageInfo; }
         set { this.mMessageInfo = value; }
      }
   }
}
