/*
 * Declares the context that virtual hardware editing code works through: the output config spec,
 * SCSI and IDE node lists and assignment, device options and counts, networks, datastore lookups
 * and the VMX storage choice, plus a smaller builder contract that yields one device spec.
 */
namespace VpxClient.VMConfig.HWzInternals
{
   using System;
   using System.Collections;
   using VpxClient.Common.ControlBinding;
   using VpxClient.Voe;
   using VpxClient.VMMigration;
   using VpxClientCommon.DatastoreBrowserClient;
   using Voe.EditVApp;
   using Vmomi;
   using Vmomi.Host;
   using Vmomi.Vm;
   using ConfigSpec = Vmomi.Vm.ConfigSpec;
   using Vmomi.Vm.Device;

   public interface IVirtualContext
   {
      #region LiveDeviceAccessesAndMutators
      ConfigSpec OutputDeviceSpecs { get; }
      ISingleSelection GetScsiVirtualNodes();
      /// <summary>
      /// An overload of the parameterless form that also takes a unit number; how the unit narrows
      /// the nodes is left to implementations.
      /// </summary>
      ISingleSelection GetScsiVirtualNodes( int unit );
      ISingleSelection GetIdeVirtualNodes();
      /// <summary>
      /// Returns whether the node in the tag was assigned to the device; AssignIdeNode below has
      /// the same shape.
      /// </summary>
      bool AssignScsiNode( BusNodeManager.BusNodeBoxTag tag, VirtualDevice device );
      bool AssignIdeNode( BusNodeManager.BusNodeBoxTag tag, VirtualDevice device );
      ICollection GetDeviceOptions( Type deviceOptionType );

      PrivilegeHelper Privileges { get; }
      bool IsHotAdd { get; }
      void AssignDeviceKey( VirtualDevice device );
      int GetDeviceCount( Type deviceType );
      ICollection GetDeviceInfos( Type type );
      VirtualMachine GetVirtualMachine();
      ICollection GetNetworks();
      ICollection GetDVPortGroupInfo();
      ICollection GetDVSwitchInfo();
      ICollection GetLegacyNetworks();

      DatastoreInfo LookupDatastoreInfo( Datastore datastore );
      Datastore.Summary LookupDatastoreSummary( Datastore datastore );
      DatastoreInfoArray GetDatastoreInfoArray();
      Datastore.SummaryArray GetDatastoreSummaryArray();
      DatastoreBrowser GetDatastoreBrowser();

      void SetVmxStorage( StorageSummaryInfo storage );
      StorageSummaryInfo GetVmxStorage();

      IDatastoreBrowserUI DatastoreBrowserUI { get; }
      GuestOsDescriptor GetGuestOsDescriptor();

      /// <summary>
      /// Nullable, so callers must handle the case where no PCI controller key is present.
      /// </summary>
      int? PciControllerKey { get; }
   #endregion
   }

   internal interface IVirtualDeviceBuilder
   {
      VirtualDeviceSpec BuildDeviceSpec();
      IDatastoreBrowserUI DatastoreBrowserUI { get; }
   }

}
