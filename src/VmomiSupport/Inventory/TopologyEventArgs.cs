/*
 * Carries one TopologyEventType to event handlers; the value is set once through the internal
 * constructor and only read afterwards.
 */
namespace VmomiSupport.Inventory {
   public class TopologyEventArgs {
      private readonly TopologyEventType mEventType;

      internal TopologyEventArgs(TopologyEventType eventType) {
         mEventType = eventType;
      }

      public TopologyEventType EventType {
         get { return mEventType; }
      }
   }
}
