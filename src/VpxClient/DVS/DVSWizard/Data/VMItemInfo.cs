/*
 * Holds per-VM state gathered by VMDataSet: the VM reference, name, change version, effective
 * role, FT role and ethernet adapters. ProcessObjectContents fills these fields. Host is set in
 * its pruning pass, and ConfigOption is set after a config-option query succeeds.
 */
using System.Collections.Generic;
using QuabeVia;

namespace VpxClient.DVS.DVSWizard.Data
{
   public class VMItemInfo
   {
      #region Class data members

      private Vmomi.VirtualMachine mVM;
      private Vmomi.HostSystem mHost;
      private string mName;
      private string mChangeVersion;
      private Vmomi.EnvironmentBrowser mEnvironmentBrowser;
      private IntArray mEffectiveRole;
      private Vmomi.Vm.ConfigOption mConfigOption;
      private readonly List<Vmomi.Vm.Device.VirtualEthernetCard> mEthernetAdapters =
         new List<Vmomi.Vm.Device.VirtualEthernetCard>();
      /// <summary>
      /// Null means the privilege has not been computed yet.
      /// </summary>
      private bool? mHasEditDevicePrivilege = null;
      private int mFtRole;
      #endregion Class data members

      #region Attributes

      public Vmomi.VirtualMachine VM
      {
         get
         {
            return mVM;
         }

         set
         {
            mVM = value;
         }
      }

      public Vmomi.HostSystem Host
      {
         get
         {
            return mHost;
         }

         set
         {
            mHost = value;
         }
      }

      public string Name
      {
         get
         {
            return mName;
         }

         set
         {
            mName = value;
         }
      }

      public string ChangeVersion
      {
         get
         {
            return mChangeVersion;
         }

         set
         {
            mChangeVersion = value;
         }
      }

      public int FtRole
      {
         get
         {
            return mFtRole;
         }

         set
         {
            mFtRole = value;
         }
      }

      public IntArray EffectiveRole
      {
         get
         {
            return mEffectiveRole;
         }

         set
         {
            mEffectiveRole = value;
         }
      }

      public Vmomi.EnvironmentBrowser EnvironmentBrowser
      {
         get
         {
            return mEnvironmentBrowser;
         }

         set
         {
            mEnvironmentBrowser = value;
         }
      }

      public Vmomi.Vm.ConfigOption ConfigOption
      {
         get
         {
            return mConfigOption;
         }

         set
         {
            mConfigOption = value;
         }
      }

      /// <summary>
      /// No setter: callers append to the same list instance, as ProcessObjectContents does.
      /// </summary>
      public List<Vmomi.Vm.Device.VirtualEthernetCard> EthernetAdapters
      {
         get
         {
            return mEthernetAdapters;
         }
      }

      /// <summary>
      /// Lazy presence check
      /// </summary>
      public bool HasEditDevicePrivilege
      {
         // Computed once, on the first read, from VM and EffectiveRole, then cached. A read made
         // before EffectiveRole is set caches that early result for good.
         get
         {
            if (mHasEditDevicePrivilege == null)
            {
               mHasEditDevicePrivilege = Util.CheckPrivilegeOnEntity(VM, this.EffectiveRole,
                  VmomiSupport.PrivilegeIds.VirtualMachine.Config.EditDevice);
            }
            // A cached value that is still null is reported as true.
            return mHasEditDevicePrivilege != null ? (bool)mHasEditDevicePrivilege : true;
         }
      }

      #endregion Attributes
   }
}
