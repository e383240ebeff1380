/*
 * Declares a locator that ties one disk of a virtual machine to a storage choice, with datastore
 * labels and infos to choose from.
 */
namespace VpxClient.VMMigration
{
   using System.Collections.Specialized;
   using VpxClient.VMConfig;
   using Vmomi;
   using Vmomi.Vm;

   public interface IFileLocator
   {
      StorageSummaryInfo Storage { get; set; }

      VirtualMachine VirtualMachine { get; }

      int DiskId { get; }

      bool LocationChanged { get; set; }

      StringCollection GetDatastoreLabels();

      DatastoreInfoArray GetDatastoreInfos();

      void SetStorage( string label, StorageSummaryInfo summaryInfo );

      string GetDisplayText();
   }
}
