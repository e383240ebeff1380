namespace VmomiSupport {
   /// <summary>
   /// A virtual machine's fault tolerance role: 1 for the primary, above 1 for a secondary.
   /// </summary>
   public class FaultToleranceInfo {
      private readonly int mRole;

      internal FaultToleranceInfo(int role) {
         mRole = role;
      }

      public int Role {
         get { return mRole; }
      }
   }
}
