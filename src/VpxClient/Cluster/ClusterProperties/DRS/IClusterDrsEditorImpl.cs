/*
 * Holds the editable state of a cluster's DRS settings as bindable boolean and enum wrappers plus
 * an advanced option list. Initialize copies a DrsConfigInfo into those wrappers, and
 * BuildReconfigureSpec reads them back into a new DrsConfigInfo. The AdvancedOptions setter
 * filters the options it receives: an option is kept if it has a non-empty value or if its key was
 * in the options recorded during Initialize. It therefore depends on mInitialDrsAdvancedOptions,
 * which Initialize assigns only after its own call to the setter.
 */
using System;
using QuabeVia;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
   internal class IClusterDrsEditorImpl : IClusterDrsEditor
   {

      private Vmomi.Option.OptionValueArray mInitialDrsAdvancedOptions;

      public IClusterDrsEditorImpl()
      {
      }

      public void Initialize(Vmomi.Cluster.DrsConfigInfo info)
      {
         VpxDebug.Assert(null != info);

         if (null != info)
         {
            // Only used to determine whether or not to extend the array before passing it back to
            // the VM. This can be used to delete options from the db.
            this.AdvancedOptions = (null != info.Option) ? info.Option : new Vmomi.Option.OptionValueArray();
            // Records the option list accepted by the setter just above. Later setter calls
            // compare option keys against it.
            this.mInitialDrsAdvancedOptions = this.AdvancedOptions;

            int level = 0;
            if (info.Enabled != null)
            {
               this.mEnableService.State = (bool)info.Enabled;
            }
            else
            {
               VpxDebug.Assert(false); // always should be set explicitly
               // When Enabled is unset, the wrapper's State is left as it is and its Enabled flag
               // is cleared instead.
               this.mEnableService.Enabled = false;
            }

            if (null != info.DefaultVmBehavior)
            {
               // Maps the default behavior to a DrsAutomation level and stores its integer value
               // as the enum state.
               mAutomation.State = (int)DrsAutomation.EnumFromDrsBehavior(info.DefaultVmBehavior, null);
            }
            else
            {
               mAutomation.State = 3;
            }
            
            if (info.VmotionRate != null)
            {
               level = (int)info.VmotionRate;
               mMigrationRate.State = level;
            }
            else
            {
               // always should be set explicitly
               mMigrationRate.State = 1;
            }

            if (info.EnableVmBehaviorOverrides != null)
            {
               mAllowVMOverrides.State = (bool)info.EnableVmBehaviorOverrides;
               // Loading the value must not count as a user edit, because BuildReconfigureSpec
               // writes EnableVmBehaviorOverrides only when Modified is set.
               mAllowVMOverrides.Modified = false;
            }
         }

      }

      public Vmomi.Cluster.DrsConfigInfo BuildReconfigureSpec()
      {
         Vmomi.Cluster.DrsConfigInfo info = new Vmomi.Cluster.DrsConfigInfo();
         
         DrsAutomation.Level level = (DrsAutomation.Level)mAutomation.State;
         Boolean? isManual = true;
         
         VpxDebug.Assert(DrsAutomation.Level.Disabled != level);
         
         // isManual is passed by reference, but its value after the call is not used here.
         info.DefaultVmBehavior = DrsAutomation.EnumToDrsBehavior(level, ref isManual);
         info.Enabled = mEnableService.State;
         info.VmotionRate = mMigrationRate.State;

         info.Option = (Vmomi.Option.OptionValueArray)mDrsAdvancedOptions.ValueClone();

         if (mAllowVMOverrides.Modified)
         {
            // When the flag was not modified, EnableVmBehaviorOverrides stays null in the returned
            // spec.
            info.EnableVmBehaviorOverrides = mAllowVMOverrides.State;
         }

         return info;
      }

      #region IClusterDrsEditor Members
      private IBooleanImpl mEnableService = new IBooleanImpl(true);
      public IBoolean EnableService
      {
         get { return mEnableService; }
      }

      private bool mIsServiceLicensed = true;

      /// <summary>
      /// mIsServiceLicensed is only assigned at its declaration, so this always returns true.
      /// </summary>
      public bool IsServiceLicensed()
      {
         return mIsServiceLicensed;
      }

      private Vmomi.Option.OptionValueArray mDrsAdvancedOptions = new Vmomi.Option.OptionValueArray();

      private IEnumImpl mAutomation = new IEnumImpl(0);
      public IEnum Automation
      {
         get { return mAutomation; }
      }

      private IEnumImpl mMigrationRate = new IEnumImpl(0);
      public IEnum MigrationRate
      {
         get { return mMigrationRate; }
      }

      public Vmomi.Option.OptionValueArray AdvancedOptions
      {
         get
         {
            return (Vmomi.Option.OptionValueArray)mDrsAdvancedOptions.ValueClone();
         }
         set
         {
            // We must handle extensions and deletions in here, because the control only loads options it is interested in.
            mDrsAdvancedOptions.Clear();
            
            Vmomi.Option.OptionValueArray options = (Vmomi.Option.OptionValueArray)value.ValueClone();
            String strVal;
            foreach (Vmomi.Option.OptionValue option in options)
            {
               // A null value is handled like an empty one. For example, an option with a null
               // value whose key is not in the initial list is dropped, while one with an empty
               // value whose key is in the initial list is kept.
               strVal = option.Value == null ? null : option.Value.ToString();
               if (!String.IsNullOrEmpty(strVal) || FindOption(option.Key, mInitialDrsAdvancedOptions) != null)
               {
                  mDrsAdvancedOptions.Append(option);
               }
            }
         }
      }

      private IBooleanImpl mAllowVMOverrides = new IBooleanImpl(true);
      public IBoolean AllowVMOverrides
      {
         get { return mAllowVMOverrides; }
      }
      #endregion

      /// <summary>
      /// Returns the first option whose key matches by ordinal string equality. It returns null
      /// when the list is null or when no key matches.
      /// </summary>
      private Vmomi.Option.OptionValue FindOption(string key, Vmomi.Option.OptionValueArray options)
      {
         if (options == null)
         {
            return null;
         }
         foreach (Vmomi.Option.OptionValue option in options)
         {
            if (key == option.Key)
            {
               return option;
            }
         }
         return null;
      }
   }
}
