using QuabeVia;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// The file pickers of a machine's settings and wizards: each shows the datastores the machine
   /// can use and gives the datastore path the user picked (true), or false when cancelled.
   /// </summary>
   public interface IDatastoreBrowserUI
   {
      /// <summary>
      /// Whether the user may browse the datastores.
      /// </summary>
      bool BrowsePrivilege { get; }

      bool BrowseForExistingOrNewFile(string initialPath, out string path);

      bool BrowseForIsoImage(string initialPath, out string path);

      bool BrowseForFloppyImage(string initialPath, out string path);

      bool BrowseNewFloppyImage(string initialPath, out string path);

      bool BrowseForVmDisk(string initialPath, out string path, TypeArray diskTypes, out DSB.VmDiskInfo diskInfo,
                           out Vmomi.Vm.DatastoreInfo datastore);

      bool CheckFileExists(string path, out DSB.FileInfo fileInfo, DSB.QueryArray queries);
   }
}
