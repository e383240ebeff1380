// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.OvfConsumer {
   public enum OstNodeType {
      envelope,
      virtualSystem,
      virtualSystemCollection,
   }
}
