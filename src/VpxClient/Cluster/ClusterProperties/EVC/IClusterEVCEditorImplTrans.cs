/*
 * Adapts a cluster's transitional EVC manager to the IClusterEVCEditor interface. The
 * parameterless Initialize reads the server's EVC state once, stores the sorted supported modes
 * and the current mode, and rebuilds the selectable modes for the current vendor. The UI reads and
 * sets ConfigToEVCMode, and ConfigEVC then starts a disable or configure task only when the chosen
 * mode differs from the configured one. GetCompatIssuesForMode checks a mode on a thread pool
 * thread, caches the result per mode and passes it to a callback. Cluster must be set before the
 * parameterless Initialize runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeVia;

using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   internal class IClusterEVCEditorImplTrans : IClusterEVCEditor
   {
      /// <summary>
      /// Obtained from mCluster in Initialize; ConfigEVC and CheckConfigureEVCForMode call the
      /// server through it, so they depend on Initialize having run first.
      /// </summary>
      Vmomi.Cluster.TransitionalEVCManager mEVCManager;
      Vmomi.ClusterComputeResource mCluster;

      /// <summary>
      /// Holds the offered modes and the user's choice; Reset replaces this object, so a reference
      /// taken earlier from ConfigToEVCMode no longer reflects later rebuilds.
      /// </summary>
      VpxClient.Common.ControlBinding.SimpleSingleSelection mConfigToEVCMode =
                                    new VpxClient.Common.ControlBinding.SimpleSingleSelection(typeof(EVCMode));
      /// <summary>
      /// The cluster's current mode, found by matching CurrentEVCModeKey in SetEVCStateVariables;
      /// ConfigEVC and the warning checks compare the selection against it.
      /// </summary>
      EVCMode mConfiguredEVCMode = new EVCMode(null);

      Vmomi.Host.CpuIdInfoArray mGuaranteedBits = new Vmomi.Host.CpuIdInfoArray();

      /// <summary>
      /// Kept sorted by EVCMode's own ordering, the same ordering RaisingBaseline relies on through
      /// CompareTo.
      /// </summary>
      EVCMode[] mAllEVCModes = new EVCMode[] { };
      /// <summary>
      /// Check results keyed by mode; read on the caller's thread and on pool threads, null until
      /// the first successful check and again after Reset.
      /// </summary>
      volatile Dictionary<EVCMode.Mode, EVCCompatCheckResult> mCompatCheckResultByEVCMode;

      /// <summary>
      /// Guards only the parameterless Initialize; the overload taking a mode array neither reads
      /// nor sets it.
      /// </summary>
      bool mInitialized = false;
      /// <summary>
      /// Lock for the pool work in GetCompatIssuesForMode, so checks run one at a time and a
      /// waiting request can reuse a result cached meanwhile.
      /// </summary>
      object obj = new Object();

      public IClusterEVCEditorImplTrans()
      {
         // With vendor unknown the selection holds a single EVCMode built from null at index 0, so
         // SelectedItem is set even before Initialize.
         FillLegalSelectionsForVendor(EVCMode.Vendor.unknown);
      }

      #region IClusterEVCEditor Members
      /// <summary>
      /// Intialize this class by calling the appropriate SOAP methods.  Subsequent calls are
      /// safely ignored.
      /// </summary>
      public void Initialize()
      {
         if (mInitialized)
         {
            return;
         }

         // Clears any earlier state, including the check cache, before reading from the server.
         Reset();
         VpxDebug.Assert(null != mCluster);
         mEVCManager = mCluster.TransitionalEVCManager();
         VpxDebug.Assert(null != mEVCManager);

         // Without a manager the state left by Reset is kept, so no supported modes are offered.
         if (null != mEVCManager)
         {
            Vmomi.Cluster.TransitionalEVCManager.EVCState EVCState = (Vmomi.Cluster.TransitionalEVCManager.EVCState)mEVCManager.GetEvcState();
            SetEVCStateVariables(EVCState);
         }

         // Rebuilds the selection so only modes of the configured vendor are offered.
         FillLegalSelectionsForVendor(mConfiguredEVCMode.ConfiguredVendor);
         mInitialized = true;
      }

      /// <summary>
      /// Initialize valid EVCModes from passed EVCModes.
      /// </summary>
      public void Initialize(Vmomi.EVCModeArray evcModeArr)
      {
         // No server call here; the configured mode goes back to the one built from null, and the
         // passed modes become the supported list.
         Reset();
         if (null != evcModeArr)
         {
            mAllEVCModes = new EVCMode[evcModeArr.Count];
            for (int i = 0; i < evcModeArr.Count; i++)
            {
               mAllEVCModes[i] = new EVCMode(evcModeArr[i]);
            }
            Array.Sort<EVCMode>(mAllEVCModes);
         }

         FillLegalSelectionsForVendor(mConfiguredEVCMode.ConfiguredVendor);
      }

      /// <summary>
      /// Sets the EVC state variables according to EVCState.
      /// </summary>
      private void SetEVCStateVariables(Vmomi.Cluster.TransitionalEVCManager.EVCState EVCState)
      {
         // A null state leaves everything as Reset left it.
         if (null == EVCState)
            return;

         Vmomi.EVCMode currentMode = null;
         if (null != EVCState.SupportedEVCMode)
         {
            mAllEVCModes = new EVCMode[EVCState.SupportedEVCMode.Count];
            int i = 0;
            foreach (Vmomi.EVCMode mode in EVCState.SupportedEVCMode)
            {
               mAllEVCModes[i++] = new EVCMode(mode);
               // If no supported mode matches the key, currentMode stays null and the configured
               // mode is built from null.
               if (mode.Key == EVCState.CurrentEVCModeKey)
                  currentMode = mode;
            }
            Array.Sort<EVCMode>(mAllEVCModes);
         }

         mConfiguredEVCMode = new EVCMode(currentMode);
         FillLegalSelectionsForVendor(mConfiguredEVCMode.ConfiguredVendor);

         // Keeps the empty array from Reset when the server sends no guaranteed features.
         if (null != EVCState.GuaranteedCPUFeatures)
            mGuaranteedBits = EVCState.GuaranteedCPUFeatures;
      }

      private void Reset()
      {
         mConfigToEVCMode = new VpxClient.Common.ControlBinding.SimpleSingleSelection(typeof(EVCMode));
         mConfiguredEVCMode = new EVCMode(null);
         mGuaranteedBits = new Vmomi.Host.CpuIdInfoArray();
         mAllEVCModes = new EVCMode[0];
         mCompatCheckResultByEVCMode = null;
      }

      /// <summary>
      /// True only when moving from a non-disabled mode to disabled while the cluster contains at
      /// least one host, directly or indirectly; used only to add a warning.
      /// </summary>
      private bool DisablingEVC(EVCMode configToMode, EVCMode currentMode)
      {
         return null != configToMode &&
                null != currentMode &&
                currentMode.ConfiguredMode != EVCMode.Mode.disabled && 
                configToMode.ConfiguredMode == EVCMode.Mode.disabled &&
                mCluster.Service.Inventory.Topology.ChildCountOfType<Vmomi.HostSystem>(mCluster,
                        VmomiSupport.Inventory.ContainmentType.Indirect) > 0;
      }

      /// <summary>
      /// True when the vendor stays the same and the target orders after the current mode, with
      /// hosts present; for example current at sorted position 1 and target at position 2.
      /// </summary>
      private bool RaisingBaseline(EVCMode configToMode, EVCMode currentMode)
      {
         return null != configToMode &&
                null != currentMode &&
                currentMode.ConfiguredVendor == configToMode.ConfiguredVendor &&
                configToMode.CompareTo(currentMode) > 0 &&
                mCluster.Service.Inventory.Topology.ChildCountOfType<Vmomi.HostSystem>(mCluster,
                        VmomiSupport.Inventory.ContainmentType.Indirect) > 0;
      }

      public Vmomi.ClusterComputeResource Cluster
      {
         get { return mCluster; }
         set { mCluster = value; }
      }

      public VpxClient.Common.ControlBinding.ISingleSelection ConfigToEVCMode
      {
         get { return mConfigToEVCMode; }
      }

      public EVCMode ConfiguredEVCMode
      {
         get { return mConfiguredEVCMode; }
      }

      public Vmomi.Host.CpuIdInfoArray GuaranteedCPUFeatures
      {
         get { return mGuaranteedBits; }
      }

      public EVCMode[] AllEVCModes
      {
         get { return mAllEVCModes; }
      }

      public Vmomi.Task ConfigEVC()
      {
         // This method will be called when the user
         // confirms his/her selection in the User Interface
         // and wants changes to be executed.
         EVCMode mode = (EVCMode)ConfigToEVCMode.SelectedItem;

         // Only ConfiguredMode is compared, so reselecting the current mode returns null without
         // any server call; a thrown call is shown to the user and also yields null.
         if (ConfiguredEVCMode.ConfiguredMode != mode.ConfiguredMode)
         {
            try
            {
               if (mode.ConfiguredMode == EVCMode.Mode.disabled)
                  return mEVCManager.DisableEVC();
               else
                  return mEVCManager.ConfigureEVC(mode.ToServerString());
            }
            catch (System.Exception e)
            {
               VpxClientCommon.Util.DialogBox.ShowException(e);
            }
         }

         return null; // nothing to change
      }

      public void FillLegalSelectionsForVendor(EVCMode.Vendor vendor)
      {
         // Remembers the current choice so it can be reselected after the rebuild, falling back to
         // the configured mode when nothing is selected.
         EVCMode mode = ConfigToEVCMode.SelectedItem as EVCMode;
         if (null == mode)
         {
            mode = ConfiguredEVCMode;
         }

         mConfigToEVCMode.Clear();
         EVCMode sameMode = null;
         if (EVCMode.Vendor.unknown == vendor)
         {
            mConfigToEVCMode.Add(new EVCMode(null));
         }
         else
         {
            foreach (EVCMode m in mAllEVCModes)
            {
               if (m.ConfiguredVendor == vendor)
               {
                  mConfigToEVCMode.Add(m);
                  // A mode of the new vendor with the same ConfiguredMode as the remembered one
                  // keeps the selection; otherwise index 0 is selected below.
                  if (m.ConfiguredMode == mode.ConfiguredMode)
                  {
                     sameMode = m;
                  }
               }
            }
         }

         if (null != sameMode)
         {
            mConfigToEVCMode.SelectedItem = sameMode;
         }
         else
         {
            mConfigToEVCMode.SelectedIndex = 0;
         }
      }

      public void GetCompatIssuesForMode(EVCMode mode,
                                         NotifyHandler<EVCCompatCheckResult> dataRetrievedCallback)
      {
         // Invalid input returns without ever invoking the callback.
         if (null == mode ||
             null == mCluster ||
             null == dataRetrievedCallback)
         {
            return;
         }
         EVCCompatCheckResult result = null;
         // On a cache hit the callback runs synchronously on the caller's thread; on a miss it
         // runs on a pool thread.
         if ((null != mCompatCheckResultByEVCMode) && (mCompatCheckResultByEVCMode.ContainsKey(mode.ConfiguredMode)))
         {
            result = mCompatCheckResultByEVCMode[mode.ConfiguredMode];
            dataRetrievedCallback(result);
            return;
         }
         System.Threading.ThreadPool.QueueUserWorkItem(delegate(Object o)
         {
            lock (obj)
            {
               // Checked again under the lock because an earlier queued request for the same mode
               // may have filled the cache while this one waited.
               if ((mCompatCheckResultByEVCMode != null) && (mCompatCheckResultByEVCMode.ContainsKey(mode.ConfiguredMode)))
               {
                  result = mCompatCheckResultByEVCMode[mode.ConfiguredMode];
               }
               else
               {
                  result = CheckConfigureEVCForMode(mode);
               }
            }
            dataRetrievedCallback(result);
         }
         );
      }
      #endregion

       /// <summary>
      /// Calls CheckConfigureEVC to determine the potential issues that could
      ///  deter successful configuration of EVC
      /// </summary>
      /// <param name="mode">The EVC mode for which to identify potential problems</param>
      private EVCCompatCheckResult CheckConfigureEVCForMode(EVCMode mode)
      {
         EVCCompatCheckResult evcResult = new EVCCompatCheckResult(mode);
         // The disabled mode skips the server check, so only the warnings below can apply to it.
         if (mode.ConfiguredMode != EVCMode.Mode.disabled)
         {
            Vmomi.Task task;
            try
            {
               task = mEVCManager.CheckConfigureEVC(mode.ToServerString());
            }
            catch (Exception e)
            {
               // Early returns like this one and the task-error case skip the caching at the end,
               // so a later request for the mode runs the check again.
               evcResult.AddIssue(EVCCompatIssue.CreateError(mode.ToServerString(), e.Message, null));
               return evcResult;
            }

            VpxClientCommon.TaskMonitor monitor = VpxClientCommon.TaskMonitor.Watch(task, VpxClientCommon.TaskMonitor.Options.Silent);

            Vmomi.TaskInfo taskInfo = monitor.TaskInfo;
            if (taskInfo.Error != null)
            {
               evcResult.AddIssue(EVCCompatIssue.CreateError(mode.ToServerString(), taskInfo.Error.Message, null));
               return evcResult;
            }

            Vmomi.Cluster.TransitionalEVCManager.CheckResultArray result = monitor.TaskInfo.Result as Vmomi.Cluster.TransitionalEVCManager.CheckResultArray;
            if (null != result)
            {
               foreach (Vmomi.Cluster.TransitionalEVCManager.CheckResult res in result)
               {
                  // Each returned check result becomes one error issue tied to its host.
                  evcResult.AddIssue(EVCCompatIssue.CreateError(res.EvcModeKey, res.Error.Message, res.Host));
               }
            }
         }
         // Warnings are added only when there are no errors, and a disabling warning takes
         // precedence over a raising one.
         if (evcResult.EVCCompatIssueList.Count == 0)
         {
            if (DisablingEVC(mode, ConfiguredEVCMode))
            {
               evcResult.AddIssue(EVCCompatIssue.CreateWarning(mode.ToServerString(),
                                                               Resource.GetString("EVC.Warning.Disable")));
            }
            else if (RaisingBaseline(mode, ConfiguredEVCMode))
            {
               evcResult.AddIssue(EVCCompatIssue.CreateWarning(mode.ToServerString(),
                                                               Resource.GetString("EVC.Warning.RaiseBaseline")));
            }
         }
         if (null == mCompatCheckResultByEVCMode)
         {
            mCompatCheckResultByEVCMode = new Dictionary<EVCMode.Mode, EVCCompatCheckResult>();
         }
         // Caches the result so later requests for this mode return without another server check.
         mCompatCheckResultByEVCMode.Add(mode.ConfiguredMode, evcResult);
         return evcResult;
      }
   }
}
