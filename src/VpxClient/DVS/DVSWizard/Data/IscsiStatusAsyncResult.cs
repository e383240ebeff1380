using QuabeVia;
using QuabeVia.Utils;


namespace VpxClient.DVS.DVSWizard.Data {
   /// <summary>
   /// Hold iscsi status async result
   /// </summary>
   public class IscsiStatusAsyncResult {
      /// <summary>
      /// Iscsi status async method invocation
      /// </summary>
      public MethodInvocation AsyncMI;

      /// <summary>
      /// Is iscsi calls completed
      /// </summary>
      public bool IsCompleted = false;

      /// <summary>
      /// IscsiStatus
      /// </summary>
      public Vmomi.Host.IscsiManager.IscsiStatus IscsiStatus;

      /// <summary>
      /// Host info
      /// </summary>
      public readonly HostItemInfo HostInfo;

      /// <summary>
      /// Vnic info
      /// </summary>
      public readonly VnicInfo VnicInfo;

      /// <summary>
      /// Pairs a status query with its host and vnic. IsCompleted stays false until a caller sets
      /// it.
      /// </summary>
      public IscsiStatusAsyncResult(HostItemInfo hostInfo, VnicInfo vnicInfo) {
         this.HostInfo = hostInfo;
         this.VnicInfo = vnicInfo;
      }
   }
}
