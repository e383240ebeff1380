/*
 * Column creator for folder providers. The header says whether the folder holds virtual machines
 * or hosts, and the creator returns false for CanOverrideHeader, which is passed on to each new
 * column.
 */
namespace VimSearchUI.Result.Impl
{
   using EvteTo.VimServices.Search;

   using VimSearchUI.Common;
   using Utils = VimSearchUI.Common.Utils;

   using QuabeVia.Utils;

   using VpxDebug = VpxClient.VpxDebug;

   using Vmomi = Vmomi;

   /// <summary>
   /// The folder result column creator.
   /// </summary>
   internal class FolderResultColumnCreatorImpl : ResultColumnCreatorBase
   {
      protected override bool CanOverrideHeader
      {
         get { return false; }
      }

      protected override string GetHeaderName(PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties)
      {
         VpxDebug.Assert(propertyProvider is Vmomi.Folder);

         string result;

         Vmomi.Folder folder = (Vmomi.Folder) propertyProvider;
         // The child type is resolved from the fetched properties and the folder. Only an exact
         // VirtualMachine match gets the VM label prefix; any other result, including a null, gets
         // the host-system label.
         System.Type childType = Utils.GetFolderChildType(properties, folder);
         if (childType == typeof (Vmomi.VirtualMachine))
         {
            result = string.Format("{0} {1}", Resources.InternalResource.VM, propDescriptor.FullTitle);
         }
         else
         {
            result = string.Format("{0} {1}", Resources.InternalResource.HostSystem, propDescriptor.FullTitle);
         }

         return result;
      }
   }
}
