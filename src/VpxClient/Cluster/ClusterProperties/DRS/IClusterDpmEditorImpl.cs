/*
 * Keeps the cluster-wide DPM automation level and host power action rate as two IEnum choices.
 * Initialize fills them from a DpmConfigInfo, and BuildReconfigureSpec turns them back into a new
 * DpmConfigInfo. Changes to the automation choice are passed on as AutomationLevelChanged, with
 * this editor as sender, but only after Initialize has subscribed to them.
 */
using System;
using Vmomi.Cluster;
using QuabeVia;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
   class IClusterDPMEditorImpl : IClusterDPMEditor
   {
      const int DPM_THRESHOLD_MAX = 5;

      IEnumImpl mAutomation = new IEnumImpl((int)DpmAutomation.Level.Disabled);
      /// <summary>
      /// Rounding 2.5 away from zero gives 3, which is the rate until Initialize finds a
      /// HostPowerActionRate.
      /// </summary>
      IEnumImpl mDPMRate = (new IEnumImpl((int)Math.Round(2.5, MidpointRounding.AwayFromZero)));

      public IClusterDPMEditorImpl()
      {       
      }

      public void Initialize(DpmConfigInfo info)
      {
         VpxDebug.Assert(null != info);
         if (info != null)
         {
            mAutomation.State = (int)DpmAutomation.EnumFromDpmBehavior(info.DefaultDpmBehavior, info.Enabled);
            mAutomation.ChoiceChanged += Automation_LevelChanged;
            if (null != info.HostPowerActionRate)
            {
               mDPMRate.State = info.HostPowerActionRate.Value;
            }
         }
      }

      public DpmConfigInfo BuildReconfigureSpec()
      {
         DpmConfigInfo info = new DpmConfigInfo();
         DpmAutomation.Level dpmLevel = (DpmAutomation.Level) mAutomation.State;

         // For Level.Default, Enabled stays unset and EnumToDpmBehavior returns null, so both
         // fields are null and read back as Default.
         if (dpmLevel == DpmAutomation.Level.Automated ||
             dpmLevel == DpmAutomation.Level.Manual)
         {
            info.Enabled = true;
         }
         else if (dpmLevel == DpmAutomation.Level.Disabled)
         {
            info.Enabled = false;
         }

         info.DefaultDpmBehavior = DpmAutomation.EnumToDpmBehavior(dpmLevel);
         // The rate is always written, even when the source info had none.
         info.HostPowerActionRate = mDPMRate.State;
         return info;
      }

      public event EventHandler AutomationLevelChanged;

      private void Automation_LevelChanged(Object sender, EventArgs e)
      {
         if (AutomationLevelChanged != null)
         {
            AutomationLevelChanged(this, EventArgs.Empty);
         }
      }

      public IEnum Automation
      {
         get { return mAutomation; }
      }

      public IEnum DPMRate
      {
         get { return mDPMRate; }
      }
   };
}
