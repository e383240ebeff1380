/*
 * Binds the cluster's DRS settings for the UI: the enable flag, automation level, migration rate
 * and advanced options. Initialize copies a DrsConfigInfo into these bindings, and
 * BuildReconfigureSpec builds a new spec from them. The advanced options are stored as a clone and
 * handed out as a fresh clone on each get. Callers therefore never share the stored array.
 */
using VpxClient.Common;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
   internal class IClusterDrsEditorImpl : IClusterDrsEditor 
   {
      //
      // Methods
      //
      public IClusterDrsEditorImpl() : base()
      {
      }

      public void Initialize(Vmomi.Cluster.DrsConfigInfo info) 
      {
         VpxDebug.Assert(null != info);

         if(null != info)
         {
            // A null option list becomes an empty array, so the setter always has something to
            // clone.
            AdvancedOptions= (null != info.Option) ? info.Option : new Vmomi.Option.OptionValueArray();

            if(null != info.Enabled)
            {
               mEnableService.State= (bool)info.Enabled;
            }
            else
            {
               // we expect null only on read-only systems
               VpxDebug.Assert(false);
               // If Enabled is unset, the binding is greyed out and its state stays at the
               // starting value true.
               mEnableService.Enabled= false;
            }

            if (info.DefaultVmBehavior != null) 
            {
               mAutomation.State = (int)DrsAutomation.EnumFromDrsBehavior (info.DefaultVmBehavior, null);
            } 
            else 
            {
               // With no default behavior, the level falls back to enum value 3.
               mAutomation.State = 3;
            }
            if (null != info.VmotionRate) 
            {
               mMigrationRate.State = (int)info.VmotionRate;
            }
            else
            {
               // With no rate, the value becomes 1, not the field's starting 0.
               mMigrationRate.State = 1;
            }
         }
      }

      public Vmomi.Cluster.DrsConfigInfo BuildReconfigureSpec() 
      {
         Vmomi.Cluster.DrsConfigInfo spec = new Vmomi.Cluster.DrsConfigInfo();
         DrsAutomation.Level automationLevel= (DrsAutomation.Level)mAutomation.State;
         bool? enabled= true;
         // Disabled should not reach this point; turning DRS off is handled by EnableService,
         // which sets spec.Enabled below.
         VpxDebug.Assert(DrsAutomation.Level.Disabled != automationLevel);
         spec.DefaultVmBehavior= DrsAutomation.EnumToDrsBehavior(automationLevel, ref enabled);
         spec.Enabled= mEnableService.State;
         spec.VmotionRate = (int)mMigrationRate.State;
         // A clone, so the spec does not share the stored options array.
         spec.Option = (Vmomi.Option.OptionValueArray)mDrsAdvancesOptions.ValueClone ();
         return spec;
      }

      //
      // Properties
      //
      public IBoolean EnableService
      {
         get
         {
            return mEnableService;
         }
      }

      public bool IsServiceLicensed()
      {
         return mIsServiceLicensed;
      }

      public IEnum Automation
      {
         get
         {
            return mAutomation;
         }
      }

      //
      // Properties
      //
      public IEnum MigrationRate
      {
         get
         {
            return mMigrationRate;
         }
      }

      public Vmomi.Option.OptionValueArray AdvancedOptions 
      {
         get 
         {
            return (Vmomi.Option.OptionValueArray)mDrsAdvancesOptions.ValueClone ();
         }
         set 
         {
            // value must not be null, since it is cloned. The old array is cleared before it is
            // replaced.
            mDrsAdvancesOptions.Clear();
            mDrsAdvancesOptions= (Vmomi.Option.OptionValueArray)value.ValueClone ();
         }
      }

      // Control Bindings
      IBooleanImpl mEnableService         = new IBooleanImpl(true);
      /// <summary>
      /// Nothing in this class changes this value, so IsServiceLicensed always returns true.
      /// </summary>
      bool         mIsServiceLicensed     = true;
      Vmomi.Option.OptionValueArray mDrsAdvancesOptions= new Vmomi.Option.OptionValueArray();
      IEnumImpl    mAutomation            = new IEnumImpl(0);
      IEnumImpl    mMigrationRate         = new IEnumImpl(0);
   }
}
