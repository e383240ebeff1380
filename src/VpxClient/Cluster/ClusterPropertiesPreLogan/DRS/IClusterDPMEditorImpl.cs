/*
 * Holds the cluster's DPM settings as two enum bindings for the UI. Initialize copies a
 * DpmConfigInfo into them, and BuildReconfigureSpec reads them back into a new spec. If Initialize
 * is skipped, the spec is built from the starting states 0 and 1.
 */
using VpxClient.Common;
using VpxClient.Common.ControlBinding;


namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
   using Vmomi = Vmomi.Cluster;
   internal class IClusterDPMEditorImpl : IClusterDPMEditor 
   {
      //
      // Methods
      //
      public IClusterDPMEditorImpl() : base()
      {
      }

      public void Initialize(Vmomi.DpmConfigInfo info) 
      {
         VpxDebug.Assert(null != info);
         if(null != info)
         {
            // The level comes from both the default behavior and the Enabled flag together.
            mAutomation.State = (int)DpmAutomation.EnumFromDpmBehavior(info.DefaultDpmBehavior, info.Enabled);

            if (null != info.HostPowerActionRate) 
            {
               // If the rate is unset, the binding keeps its starting state of 1.
               mDPMRate.State = (int)info.HostPowerActionRate;
            }
         }
      }

      public Vmomi.DpmConfigInfo BuildReconfigureSpec() 
      {
         Vmomi.DpmConfigInfo spec = new Vmomi.DpmConfigInfo();
         DpmAutomation.Level automationLevel = (DpmAutomation.Level)mAutomation.State;
         // Automated and Manual both mean enabled, and Disabled means not enabled; any other level
         // leaves spec.Enabled unset.
         if (automationLevel == DpmAutomation.Level.Automated || automationLevel == DpmAutomation.Level.Manual) 
         {
            spec.Enabled = true;
         } 
         else if (automationLevel == DpmAutomation.Level.Disabled) 
         {
            spec.Enabled = false;
         }

         spec.DefaultDpmBehavior= DpmAutomation.EnumToDpmBehavior(automationLevel);
         // The rate is always written, even when Initialize found none in the config.
         spec.HostPowerActionRate= (int)mDPMRate.State;
         
         return spec;
      }

      //
      // Properties
      //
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
      public IEnum DPMRate
      {
         get
         {
            return mDPMRate;
         }
      }

      private IEnumImpl mAutomation = new IEnumImpl(0);
      private IEnumImpl mDPMRate    = new IEnumImpl(1);
   }
}
