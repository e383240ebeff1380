/*
 * Holds one iSCSI validation outcome for a host in the switch wizard and turns it into user-facing
 * messages. The iSCSI migration validator fills an instance in one of two ways. A success record
 * leaves ValidationError at OK and carries the destination uplink, pnic and port keys. An error
 * record carries the conflicting dependency entity and the vnic, portgroup and uplink names.
 * AddFormattedMessages then picks a localized format by error kind and adds a message to the
 * caller's set, while a result still at OK adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeVia;
using static Vmomi.Host.IscsiManager;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using VpxClient.HostConfig.iSCSIInitiators.IscsiMigration;
using VpxClient.DVS.DVSWizard.Data;

using Message = VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message;

namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   public class HostIscsiValidationResult
   {
      /// <summary>
      /// The member order matters because AddFormattedMessages passes (int)ValidationError as the
      /// message severity. MigrationDisallowed is 0, MigrateVnicWoPnic is 1 and so on up to OK at
      /// 10, so reordering or inserting members shifts the severity of every later kind.
      /// </summary>
      public enum IscsiValidationError
      {
         MigrationDisallowed,
         MigrateVnicWoPnic,               // you should migrate both vnic and pnic 
         MigratePnicWoVnic,               // you should migrate both vnic and pnic 
         ImplicitPnicMigration,           // pnic will be moved automatically, if we migrate vnic only
         IncompatiblePortgroupPolicy,     // VC's portgroup does not provide unabiguous physical configuration
         ImplicitPnicMigrationDestinationOccupied,
         ImplicitPnicMigrationDestinationReserved,
         DestinationUplinkPortOccupied,
         DestinationUplinkPortReserved,
         MigrateDependentVnicsToIncompatiblePortgroups,
         OK
      }

      /// <summary>
      /// Set only on MigrationDisallowed results, where AddFormattedMessages expands it into one
      /// Error message per localized description.
      /// </summary>
      public MethodFault Fault
      {
         get { return mFault; }
         set { mFault = value; }
      }

      /// <summary>
      /// Read-only and fixed by the constructor; its HostName tags every message built here.
      /// </summary>
      public HostItemInfo HostInfo
      {
         get { return mHostInfo; }
      }

      /// <summary>
      /// Dependency record with vnic, pnic and vmhba names behind the conflict; most message
      /// formats read the vnic and pnic from here rather than from VnicDevice and PnicDevice.
      /// </summary>
      public IscsiDependencyEntity ConflictEntity
      {
         get { return mConflictEntity; }
         set { mConflictEntity = value; }
      }

      // the VNic includes the conflist
      public string VnicDevice
      {
         get { return mVnicDevice; }
         set { mVnicDevice = value; }
      }

      // the Pnic inludes the conflist
      public string PnicDevice
      {
         get { return mPnicDevice; }
         set { mPnicDevice = value; }
      }

      // the Portgroup includes the conflist
      public string PortGroup
      {
         get { return mPortGroup; }
         set { mPortGroup = value; }
      }

      // existing pnic destination uplink
      public string DVUplink
      {
         get { return mDVUplink; }
         set { mDVUplink = value; }
      }

      // used to move the existing port only, CorrectedDVUplink
      // has corrected destination for error HostIscsiValidationResult.IscsiValidationError.IncompatiblePortgroupPolicy
      // and the original destination uplink has been moved into DVUplink variable 

      public string CorrectedDVUplink
      {
         get { return mCorrectedDVUplink; }
         set { mCorrectedDVUplink = value; }
      }

      // pnic destination particular uplink port
      public string UplinkPortKey
      {
         get { return mUplinkPortKey; }
         set { mUplinkPortKey = value; }
      }
      // pnic destination uplink teaming configuration
      public string UplinkPortgroupKey
      {
         get { return mUplinkPortgroupKey; }
         set { mUplinkPortgroupKey = value; }
      }

      /// <summary>
      /// Defaults to OK; the value selects the message branch and, cast to an integer, the
      /// severity.
      /// </summary>
      public IscsiValidationError ValidationError
      {
         get { return mValidationError; }
         set { mValidationError = value; }
      }

      /// <summary>
      /// Only the host is required; strings start as string.Empty and the entity and fault as null
      /// until the validator sets them.
      /// </summary>
      public HostIscsiValidationResult(HostItemInfo hostInfo)
      {
         mHostInfo = hostInfo;
      }

      /// <summary>
      /// Handles one error kind per call and returns after adding a single message, except
      /// MigrationDisallowed, which may add several; OK adds nothing. Format arguments are
      /// positional, so each call's argument order must match the placeholders of its resource
      /// string.
      /// </summary>
      public void AddFormattedMessages(Set<Message> iscsiWarnings)
      {
         // Example: a DestinationUplinkPortOccupied result gives severity 7, an
         // ImplicitPnicMigration result gives 3.
         int current_severity = (int) ValidationError;

         if (ValidationError == IscsiValidationError.MigrateVnicWoPnic)
         {
            VpxDebug.Assert(null != ConflictEntity);

            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.IscsiMigrateVnicWithoutPnic");

            iscsiWarnings.Add(new Message(HostInfo.HostName,
                                          String.Format(fmt, ConflictEntity.VnicDevice, ConflictEntity.PnicDevice, ConflictEntity.VmhbaName),
                                          Message.eMessageType.Warning,
                                          current_severity));
            return;
         }


         if (ValidationError == IscsiValidationError.MigratePnicWoVnic)
         {
            VpxDebug.Assert(null != ConflictEntity);

            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.IscsiMigratePnicWithoutVnic");

            iscsiWarnings.Add(new Message(HostInfo.HostName,
                                          String.Format(fmt, ConflictEntity.VnicDevice, ConflictEntity.PnicDevice, ConflictEntity.VmhbaName),
                                          Message.eMessageType.Warning,
                                          current_severity));
            return;
         }


         // This kind takes the vnic and portgroup from the result's own fields and is the only
         // warning that asserts nothing about the conflict entity.
         if (ValidationError == IscsiValidationError.IncompatiblePortgroupPolicy)
         {
            VpxDebug.Assert(!string.IsNullOrEmpty(VnicDevice));
            VpxDebug.Assert(!string.IsNullOrEmpty(PortGroup));

            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.IncompatiblePortgroupPolicy");

            iscsiWarnings.Add(new Message(HostInfo.HostName,
                                          String.Format(fmt, VnicDevice, PortGroup),
                                          Message.eMessageType.Warning,
                                          current_severity));
            return;
         }

         // Explicit and implicit-migration variants of an occupied destination share one message,
         // with arguments vnic, destination portgroup, pnic and the originally planned uplink.
         if (ValidationError == IscsiValidationError.DestinationUplinkPortOccupied ||
             ValidationError == IscsiValidationError.ImplicitPnicMigrationDestinationOccupied)
         {
            VpxDebug.Assert(null != ConflictEntity);
            VpxDebug.Assert(!string.IsNullOrEmpty(DVUplink));

            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.DestinationUplinkPortOccupied");

            iscsiWarnings.Add(new Message(HostInfo.HostName,
                                          String.Format(fmt, ConflictEntity.VnicDevice, PortGroup, ConflictEntity.PnicDevice, DVUplink),
                                          Message.eMessageType.Warning,
                                          current_severity));
            return;

         }


         // Adds CorrectedDVUplink as a fifth argument after the original uplink, so the message
         // can name both destinations.
         if (ValidationError == IscsiValidationError.MigrateDependentVnicsToIncompatiblePortgroups)
         {
            VpxDebug.Assert(null != ConflictEntity);
            VpxDebug.Assert(!string.IsNullOrEmpty(DVUplink));

            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.MigrateDependentVnicsToIncompatiblePortgroups");

            iscsiWarnings.Add(new Message(HostInfo.HostName,
                                          string.Format(fmt, ConflictEntity.VnicDevice, PortGroup, ConflictEntity.PnicDevice, DVUplink, CorrectedDVUplink),
                                          Message.eMessageType.Warning,
                                          current_severity));
            return;
         }


         if (ValidationError == IscsiValidationError.ImplicitPnicMigration)
         {
            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.ImplicitPnicMigration");

            iscsiWarnings.Add(new Message(HostInfo.HostName,
                                          String.Format(fmt, ConflictEntity.VnicDevice, PortGroup, ConflictEntity.PnicDevice, DVUplink, ConflictEntity.VmhbaName),
                                          Message.eMessageType.Warning,
                                          current_severity));
            return;

         }

         // Reserved destinations, explicit or implicit, share one message with the same four
         // arguments as the occupied case but a different resource.
         if ( ValidationError == IscsiValidationError.DestinationUplinkPortReserved ||
              ValidationError == IscsiValidationError.ImplicitPnicMigrationDestinationReserved )
         {
            string fmt = Localization.Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.DestinationUplinkPortReserved");

            iscsiWarnings.Add(new Message( HostInfo.HostName,
                                           String.Format( fmt, ConflictEntity.VnicDevice, PortGroup, ConflictEntity.PnicDevice, DVUplink ),
                                           Message.eMessageType.Warning,
                                           current_severity));

            return;
         }

         // The only branch that adds Error messages rather than warnings.
         if (ValidationError == IscsiValidationError.MigrationDisallowed)
         {
            VpxDebug.Assert(null != Fault);

            List<string> descriptions = new List<string>();

            FaultParser.AppendLocalizedErrorMessages(Fault, descriptions);

            // If the fault parser yields no localized text, the fault's own Message is used so the
            // host still gets an entry.
            if (descriptions.Count > 0)
            {
               foreach (string s in descriptions)
               {
                  iscsiWarnings.Add(new Message(HostInfo.HostName, s,
                                                Message.eMessageType.Error, current_severity));
               }
            }
            else
            {
               iscsiWarnings.Add(new Message(HostInfo.HostName, Fault.Message,
                                             Message.eMessageType.Error, current_severity));
            }
         }
      }

      #region Private members

      /// <summary>
      /// Stays OK until a validator assigns an error; results left at OK carry uplink placement
      /// data only.
      /// </summary>
      private IscsiValidationError mValidationError = IscsiValidationError.OK;

      private string mPortGroup = string.Empty;
      private string mVnicDevice = string.Empty;
      private string mPnicDevice = string.Empty;
      private string mDVUplink = string.Empty;
      private string mCorrectedDVUplink = string.Empty;
      private string mUplinkPortKey = string.Empty;
      private string mUplinkPortgroupKey = string.Empty;

      private IscsiDependencyEntity mConflictEntity = null;
      private readonly HostItemInfo mHostInfo = null;

      private MethodFault mFault;

      #endregion
   }
}
