/*
 * Builds a virtual parallel port for the hardware wizard, backed by either a host parallel port or
 * a file. Initialize takes the single parallel port option from the context, looks up its device
 * and file backing options, and enables the File and Port states of a bindable switch from what
 * exists. It also fills a selection list with host parallel port names. The switch, that selection
 * and BackingFile then decide what BuildBackingInfo produces. CanBuildDevice checks existing ports
 * against the SIO controller's limit. Initialize must run first, since BuildConnectInfo passes
 * mParallelPortOption, which is null until then.
 */
using System;
using System.Collections;
using Vmomi.Vm.Device;
using Vmomi.Vm;

namespace VpxClient.VMConfig.HWzInternals.ParallelPort
{
   internal class VirtualParallelPortBuilder: VirtualDeviceBuilder
   {
      private VirtualParallelPortOption mParallelPortOption;
      private VirtualParallelPortOption.DeviceBackingOption mDeviceBackingOption;
      private VirtualParallelPortOption.FileBackingOption mFileBackingOption;

      /// <summary>
      /// Starts at None, and Initialize adds states only for File and Port. Until Initialize runs,
      /// BuildBackingInfo therefore falls to its default branch.
      /// </summary>
      private VpxClient.Common.ControlBinding.IEnumImpl mBackingOptionSwitch
                        = new VpxClient.Common.ControlBinding.IEnumImpl( (int) BackingOptions.None);
      private VpxClient.Common.ControlBinding.SimpleSingleSelection mPortSelection
         = new VpxClient.Common.ControlBinding.SimpleSingleSelection(typeof(string));
      private string mBackingFile = "";

      public VirtualParallelPortBuilder()
      {
         // Choices made through the bound switch reach listeners through FireBackingOptionChanged,
         // just as choices made through the BackingOption setter do.
         mBackingOptionSwitch.ChoiceChanged += new EventHandler( OnBackingOptionSwitchChanged );
      }

      public enum BackingOptions
      {
         None   = 0,
         Port   = 1,
         File   = 2,
      }

      public override bool CanBuildDevice()
      {
         // Check if there are available slots for parallel port
         ICollection vspOptions = VirtualContext.GetDeviceOptions( typeof(VirtualSIOControllerOption) );
         // The loop keeps the last option seen, so the assertion guards the expectation of exactly
         // one SIO controller option.
         VpxDebug.Assert( 1 == vspOptions.Count );

         VirtualSIOControllerOption sio = null;
         foreach ( VirtualSIOControllerOption option in vspOptions )
         {
            sio = option;
         }
         VpxDebug.Assert( null != sio );
         // With no SIO option or no parallel port limit, the count is treated as unrestricted and
         // building is allowed.
         if ( null == sio )
         {
            return true;
         }

         Vmomi.Option.IntOption npp = sio.NumParallelPorts;

         if ( null == npp )
         {
            return true;
         }

         int ppc = VirtualContext.GetDeviceCount( typeof( VirtualParallelPort ) );
         int max = npp.Max;
         // For example, a limit of 3 with 2 existing ports gives true, while 3 existing ports
         // gives false.
         return ppc < max;
      }


      public override void Initialize()
      {
         // Parallel port option
         ICollection  vpOptions = VirtualContext.GetDeviceOptions( typeof(VirtualParallelPortOption) );
         VpxDebug.Assert( 1 == vpOptions.Count );
         foreach ( VirtualParallelPortOption option in vpOptions )
         {
            mParallelPortOption = option;
         }

         // Do we have port backing option?
         mDeviceBackingOption = FindBackingOption( mParallelPortOption, typeof( VirtualParallelPortOption.DeviceBackingOption ) )
                                 as VirtualParallelPortOption.DeviceBackingOption;

         // Do we have file backing option?
         mFileBackingOption = FindBackingOption( mParallelPortOption, typeof( VirtualParallelPortOption.FileBackingOption ) )
                                          as VirtualParallelPortOption.FileBackingOption;

         bool hasHostParallelPortsOption = GetDeviceInfos( typeof( ParallelInfo ) ).Count > 0;

         mBackingOptionSwitch.AddState( (int)BackingOptions.File, null != mFileBackingOption );
         // Port is offered only when both a device backing option exists and the host reports at
         // least one parallel port. File needs only the file backing option.
         mBackingOptionSwitch.AddState( (int)BackingOptions.Port, null == mDeviceBackingOption ? false : hasHostParallelPortsOption );

         // File is the starting choice, set after both states are registered.
         mBackingOptionSwitch.SetChoice( (int) BackingOptions.File );

         BuildPortSelection();

         VirtualDeviceOption = mParallelPortOption;
      }

      public BackingOptions BackingOption
      {
         get
         {
            return (BackingOptions) mBackingOptionSwitch.GetChoice();
         }
         set
         {
            // Setting the current value again does nothing and raises no change event.
            if ( value != BackingOption)
            {
               mBackingOptionSwitch.SetChoice( (int) value );
               FireBackingOptionChanged();
            }
         }
      }

      public  VpxClient.Common.ControlBinding.IEnum BackingOptionSwitch
      {
         get
         {
            return mBackingOptionSwitch;
         }
      }

      void OnBackingOptionSwitchChanged(object sender, EventArgs e)
      {
         FireBackingOptionChanged();
      }

      public VpxClient.Common.ControlBinding.ISingleSelection GetPortSelection()
      {
         VpxDebug.Assert( null != mPortSelection );
         return mPortSelection;
      }

      private void BuildPortSelection()
      {
         // Fills mPortSelection with host port names. Each Initialize call adds them again, with
         // no clearing.
         ICollection list = GetDeviceInfos( typeof( ParallelInfo ));

         VpxDebug.Assert( null != list );
         if ( null != list )
         {
            foreach ( object obj in list )
            {
               VpxDebug.Assert( obj is ParallelInfo );

               if ( obj is ParallelInfo )
               {
                  mPortSelection.Add( (obj as ParallelInfo).Name );
               }
            }
         }
      }

      public string BackingFile
      {
         get
         {
            return mBackingFile;
         }
         set
         {
            mBackingFile = value;
         }
      }

      public bool HasValidBackingFile()
      {
         // Only an exact empty string counts as missing. A name made of spaces passes.
         return string.Empty != mBackingFile;
      }

      protected override Vmomi.Vm.Device.VirtualDevice BuildDevice()
      {
         VirtualParallelPort pp = VirtualParallelPort.NewInstance();

         // The context gives the new port its device key before it is returned.
         VirtualContext.AssignDeviceKey( pp );

         return pp;
      }

      protected override Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildBackingInfo()
      {
         VirtualDevice.BackingInfo backingInfo;
         switch ( BackingOption )
         {
         case BackingOptions.Port:
            {
               VirtualParallelPort.DeviceBackingInfo deviceBackingInfo = VirtualParallelPort.DeviceBackingInfo.NewInstance();

               object obj = GetPortSelection().SelectedItem;
               // With nothing selected, DeviceName is left unset on the backing.
               if ( null != obj )
                  deviceBackingInfo.DeviceName = obj.ToString();
               backingInfo = deviceBackingInfo;
            }
            break;

         case BackingOptions.File:
            {
               VirtualParallelPort.FileBackingInfo fileBackingInfo = VirtualParallelPort.FileBackingInfo.NewInstance();
               fileBackingInfo.FileName = mBackingFile;
               backingInfo = fileBackingInfo;
            }
            break;
         default:
            // Reached for None or any value outside the enum, giving a null backing.
            VpxDebug.Assert( false );
            backingInfo = null;
            break;
         }
         return backingInfo;
      }

      protected override Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo()
      {
         return BuildConnectInfo( mParallelPortOption );
      }

   }
}
