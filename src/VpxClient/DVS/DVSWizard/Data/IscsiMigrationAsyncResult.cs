using QuabeVia;
using QuabeVia.Utils;


namespace VpxClient.DVS.DVSWizard.Data {
   /// <summary>
   /// Hold an IscsiMigration AsyncResult
   /// </summary>
   public class IscsiMigrationAsyncResult {
      /// <summary>
      /// Iscsi migration async method invocation
      /// </summary>
      public MethodInvocation AsyncMI;

      /// <summary>
      /// Iscsi migration dependency result
      /// </summary>
      public Vmomi.Host.IscsiManager.IscsiMigrationDependency IscsiMigrationDependency;

      /// <summary>
      /// Input pnic list
      /// </summary>
      public readonly QuabeVia.StringArray Pnics;

      /// <summary>
      /// The pnic list is kept by reference and is the source of this result's key in
      /// HostIscsiDependency.
      /// </summary>
      public IscsiMigrationAsyncResult(QuabeVia.StringArray pnics) {
         this.Pnics = pnics;
      }
   }
}
