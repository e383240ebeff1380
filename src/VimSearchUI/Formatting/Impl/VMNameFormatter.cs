/*
 * Formats the name cell of virtual machine results: the text gets localized suffixes for fault
 * tolerance secondaries, and the icon is chosen from the VM's fault tolerance role, FT state,
 * pending question, template flag and power state. All of these values are read from the row
 * through the Utils VM helpers, and the chosen enum value is returned as an index into the twelve
 * images built by AddPossibleImages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using VimSearchUI.Result;
using VimSearchUI.Resources;
using VimSearchUI.Registry;
using VpxClientCommon.Util;

using VU = VimSearchUI.Common.Utils;

namespace VimSearchUI.Formatting.Impl
{
   internal class VMNameFormatter : FormatterBase, IResultCellFormatter
   {
      /// <summary>
      /// Each member's position must match the image at the same position in AddPossibleImages;
      /// adding a state means adding both in the same place.
      /// </summary>
      private enum VMImageIndex
      {
         VirtualMachine,
         VirtualMachineOn,
         VirtualMachineSuspended,
         VirtualMachineTemplate,
         VirtualMachinePrimaryOn,
         VirtualMachineSecondaryOn,
         VirtualMachineSuspendedFT,
         VirtualMachinePrimary,
         VirtualMachineSecondary,
         VirtualMachineSecondaryRestarting,
         VirtualMachineStuck,
         VirtualMachinePrimaryStuck
      }

      #region BaseResultFormatter Members
      protected override string FormatText( SearchResultRow row, SearchResultColumn column )
      {
         string result = base.FormatText( row, column );

         StringBuilder sb = new StringBuilder( result );
         // The role is an int checked with VmHelper; only secondary VMs get extra text, and other
         // roles return the base text unchanged.
         int role = VU.VM.GetRole( row );
         if ( VmHelper.IsSecondaryVm( role ) )
         {
            var state = VU.VM.GetFTState( row );

            // An ExternalResource must have been registered with ObjectFactory beforehand, since
            // GetInstance returns null for an unregistered type.
            var resProvider = ObjectFactory.GetInstance<ExternalResource>();
            sb.Append( resProvider.GetLocalizedString( "vpxClient.VMList.Secondary" ) );
            // Disabled and starting add a second suffix after the secondary label; any other FT
            // state leaves just the secondary label.
            switch ( state )
            {
               case Vmomi.VirtualMachine.FaultToleranceState.disabled:
               sb.Append( resProvider.GetLocalizedString("VpxClient.VMlist.FtDisabled") );
               break;
               case Vmomi.VirtualMachine.FaultToleranceState.starting:
               sb.Append( resProvider.GetLocalizedString( "ResourceAllocationList.FaultTolerance.Restarting" ) );
               break;
            }
         }

         return sb.ToString();
      }

      protected override int FormatImageIndex( SearchResultRow row, SearchResultColumn column )
      {
         VMImageIndex index = VMImageIndex.VirtualMachine;

         // The cast only gates the logic: entities that are not virtual machines keep index 0,
         // while all the state below is read from the row, not from vm.
         Vmomi.VirtualMachine vm = row.MatchedObject.Entity as Vmomi.VirtualMachine;
         if ( vm != null )
         {
            int vmRole = VU.VM.GetRole( row );
            var ftState = VU.VM.GetFTState( row );
            object vmQuestion = VU.VM.GetQuestion( row );
            bool isTemplate = VU.VM.IsTemplate( row );

            // Branches are tried in precedence order: a restarting secondary first, then a pending
            // question, then template, and only then power state. For example, a primary VM with a
            // question shows VirtualMachinePrimaryStuck (11) even when powered on.
            if ( VmHelper.IsSecondaryVm( vmRole ) && ftState == Vmomi.VirtualMachine.FaultToleranceState.starting )
            {
               index = VMImageIndex.VirtualMachineSecondaryRestarting;
            }
            else if ( vmQuestion != null )
            {
               if ( VmHelper.IsPrimaryVm( vmRole ) )
               {
                  index = VMImageIndex.VirtualMachinePrimaryStuck;
               }
               else
               {
                  index = VMImageIndex.VirtualMachineStuck;
               }
            }
            else if ( isTemplate )
            {
               index = VMImageIndex.VirtualMachineTemplate;
            }
            else
            {
               var powerState = VU.VM.GetPowerState( row );
               switch ( powerState )
               {
                  case Vmomi.VirtualMachine.PowerState.poweredOn:
                  if ( VmHelper.IsPrimaryVm( vmRole ) )
                  {
                     index = VMImageIndex.VirtualMachinePrimaryOn;
                  }
                  else if ( VmHelper.IsSecondaryVm( vmRole ) )
                  {
                     index = VMImageIndex.VirtualMachineSecondaryOn;
                  }
                  else
                  {
                     index = VMImageIndex.VirtualMachineOn;
                  }
                  break;
                  // Only primaries have an FT suspended icon; a suspended secondary or non-FT VM
                  // both get VirtualMachineSuspended (2).
                  case Vmomi.VirtualMachine.PowerState.suspended:
                  if ( VmHelper.IsPrimaryVm( vmRole ) )
                  {
                     index = VMImageIndex.VirtualMachineSuspendedFT;
                  }
                  else
                  {
                     index = VMImageIndex.VirtualMachineSuspended;
                  }
                  break;
                  // Any other power state lands here, e.g. a secondary that is neither on nor
                  // suspended gives VirtualMachineSecondary (8).
                  default:
                  if ( VmHelper.IsPrimaryVm( vmRole ) )
                  {
                     index = VMImageIndex.VirtualMachinePrimary;
                  }
                  else if ( VmHelper.IsSecondaryVm( vmRole ) )
                  {
                     index = VMImageIndex.VirtualMachineSecondary;
                  }
                  else
                  {
                     index = VMImageIndex.VirtualMachine;
                  }
                  break;
               }
            }
         }
         return (int)index;
      }

      protected override Image[] AddPossibleImages()
      {
         IList<Image> images = new List<Image>( 12 )
         {
            InternalResource.virtualMachine,
            InternalResource.virtualMachine_poweredOn,
            InternalResource.VirtualMachineSuspended,
            InternalResource.virtualMachine_template,
            InternalResource.VirtualMachineOnPrimaryFT,
            InternalResource.VirtualMachineOnSecondaryFT,
            InternalResource.VirtualMachineSuspendedPrimaryFT,
            InternalResource.VirtualMachinePrimaryFT,
            InternalResource.VirtualMachineSecondaryFT,
            InternalResource.VirtualMachineRestartSecondaryFT,
            InternalResource.virtualMachine_stuck,
            InternalResource.VirtualMachineStuckPrimaryFT
         };
         return images.ToArray();
      }
      #endregion
   }
}
