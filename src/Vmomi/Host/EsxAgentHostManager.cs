// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Client proxy for a host agent manager. GetConfigInfo reads the configInfo property and
   /// UpdateConfig sends a ConfigInfo back; both go through the inherited invoke calls with
   /// MetaTypes descriptors and keep no state here.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EsxAgentHostManager : global::QuabeVia.ManagedObject {
      protected internal EsxAgentHostManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("configInfo")]
      public global::Vmomi.Host.EsxAgentHostManager.ConfigInfo GetConfigInfo() {
         // A null result stays null through this reference cast; any other type throws
         // InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.PropertyPath.ConfigInfo_);
         return (global::Vmomi.Host.EsxAgentHostManager.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("configInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfigInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.PropertyPath.ConfigInfo_);
      }
      /// <summary>
      /// Takes the same ConfigInfo type that GetConfigInfo returns, so a read, change and send-back
      /// cycle needs no conversion. args holds the caller's reference to configInfo.
      /// </summary>
      public void UpdateConfig(global::Vmomi.Host.EsxAgentHostManager.ConfigInfo configInfo) {
         object[] args = new object[] {configInfo};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.UpdateConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateConfig(global::Vmomi.Host.EsxAgentHostManager.ConfigInfo configInfo, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {configInfo};
         // Unlike the void synchronous form, this overload returns the base's MethodInvocation and
         // hands h to it.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.UpdateConfig, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.EsxAgentHostManager.ConfigInfo NewInstance() {
            return (global::Vmomi.Host.EsxAgentHostManager.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.EsxAgentHostManager.ConfigInfo));
         }
         /// <summary>
         /// Both fields are optional references with no initializer, so either may be null. A
         /// ConfigInfo may carry one, both or neither.
         /// </summary>
         protected global::Vmomi.Datastore mAgentVmDatastore;
         protected global::Vmomi.Network mAgentVmNetwork;
         [global::QuabeVia.FilteredAsAttribute("agentVmDatastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore AgentVmDatastore {
            get { return this.mAgentVmDatastore; }
            set { this.mAgentVmDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("agentVmNetwork")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Network AgentVmNetwork {
            get { return this.mAgentVmNetwork; }
            set { this.mAgentVmNetwork = value; }
         }
      }
   }
   /// <summary>
   /// The ICollection&lt;ManagedObject&gt; constructor copies through Enumerable.ToArray and does
   /// not check element types. A stored object that is not an EsxAgentHostManager fails only when
   /// the indexer casts it.
   /// </summary>
   [System.Serializable]
   public class EsxAgentHostManagerArray : global::QuabeVia.ManagedObjectArray {
      public EsxAgentHostManagerArray() {
      }
      public EsxAgentHostManagerArray(int capacity) : base(capacity) {
      }
      public EsxAgentHostManagerArray(global::Vmomi.Host.EsxAgentHostManager[] c) : base(c) {
      }
      public EsxAgentHostManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator EsxAgentHostManagerArray(global::Vmomi.Host.EsxAgentHostManager[] rhs) {
         return new EsxAgentHostManagerArray(rhs);
      }
      public new global::Vmomi.Host.EsxAgentHostManager this[int index] {
         get { return (global::Vmomi.Host.EsxAgentHostManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.EsxAgentHostManager item) {
         // Casting to object reaches the base Append. Without the cast, this overload would
         // recurse into itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.EsxAgentHostManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.EsxAgentHostManager item) {
         // Remove uses the same object cast to reach the base implementation.
         Remove((object)item);
      }
   }
}
