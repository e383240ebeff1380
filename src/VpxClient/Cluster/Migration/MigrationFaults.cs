/*
 * Maps cluster fault types to help topic IDs and lists DRS faults of a cluster in a list view.
 * MigrationFaultsHelpUtil builds a static table once, keyed by the fault's full type name, and
 * GetFaultInfo looks up a fault's entry in it and fills in the message text. MigrationFaultsList
 * subscribes to the cluster's DrsFault property. On each update it clears its rows and re-adds
 * them, holding at most MAX_FAULTS rows by evicting the row with the oldest time stamp. Each row
 * shows the time it was added, a localized problem sentence and a link to the host of the first
 * affected VM.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Vmomi.Core;
using QuabeVia;
using VmomiSupport;
using QuabeVia.Utils;
using VpxClient.Common.Util;
using EvteTo.CustomControls;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClient.Common.Localization;
using static Vmomi.Cluster.Recommendation;
using System.Text;
using System.Globalization;
using VpxClient.Common;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// Keeps one shared MigrationFaultInfo per fault type; lookups hand out those shared instances
   /// rather than new copies.
   /// </summary>
   public static class MigrationFaultsHelpUtil
   {
      /// <summary>
      /// Keyed by Type.FullName, so only an exact runtime type matches: a subclass that is not
      /// listed falls back to the generic topic.
      /// </summary>
      private static Dictionary<string, MigrationFaultInfo> mFaultsDict = new Dictionary<string, MigrationFaultInfo>();

      /// <summary>
      /// Dictionary.Add throws on a repeated key, so each fault type may appear only once here,
      /// while several types may share one topic ID.
      /// </summary>
      static MigrationFaultsHelpUtil()
      {
         mFaultsDict.Add(typeof(Vmomi.Fault.InvalidHostState).FullName, new MigrationFaultInfo("IDH_TSFAULT_INCORRECTSTATE"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NotEnoughLogicalCpus).FullName, new MigrationFaultInfo("IDH_TSFAULT_CPU"));
         mFaultsDict.Add(typeof(Vmomi.Fault.RuleViolation).FullName, new MigrationFaultInfo("IDH_TSVM_AFFINITY"));
         mFaultsDict.Add(typeof(Vmomi.Fault.DrsVmotionIncompatibleFault).FullName, new MigrationFaultInfo("IDH_TSFAULT_HOSTINCOMPATIBLE"));
         mFaultsDict.Add(typeof(Vmomi.Fault.DrsDisabledOnVm).FullName, new MigrationFaultInfo("IDH_TSHOST_VMOTION"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoCompatibleHost).FullName, new MigrationFaultInfo("IDH_TSFAULT_HOSTINCOMPATIBLE"));
         mFaultsDict.Add(typeof(Vmomi.Fault.VimFault).FullName, new MigrationFaultInfo("IDH_TSFAULT"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientHostCapacityFault).FullName, new MigrationFaultInfo("IDH_TSFAULT_CAPACITY"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientHostCpuCapacityFault).FullName, new MigrationFaultInfo("IDH_TSFAULT_CAPACITY"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientHostMemoryCapacityFault).FullName, new MigrationFaultInfo("IDH_TSFAULT_CAPACITY"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientPerCpuCapacity).FullName, new MigrationFaultInfo("IDH_TSFAULT_CAPACITY"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientResourcesFault).FullName, new MigrationFaultInfo("IDH_TSFAULT_INSUFFICIENTRESOURCES"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientStandbyResource).FullName, new MigrationFaultInfo("IDH_TSFAULT_INSUFFICIENTRESOURCES"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientStandbyCpuResource).FullName, new MigrationFaultInfo("IDH_TSFAULT_INSUFFICIENTRESOURCES"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientStandbyMemoryResource).FullName, new MigrationFaultInfo("IDH_TSFAULT_INSUFFICIENTRESOURCES"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InvalidState).FullName, new MigrationFaultInfo("IDH_TSFAULT_INCORRECTSTATE"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientFailoverResourcesFault).FullName, new MigrationFaultInfo("IDH_TSFAULT_INSUFFICIENTRESOURCES"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoActiveHostInCluster).FullName, new MigrationFaultInfo("IDH_TSFAULT_NOACTIVEHOST"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoCompatibleHardAffinityHost).FullName, new MigrationFaultInfo("IDH_TSFAULT_NOCOMPAT_HARD_AFFINITY_HOST"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoCompatibleSoftAffinityHost).FullName, new MigrationFaultInfo("IDH_TSFAULT_NOCOMPAT_SOFT_AFFINITY_HOST"));
         mFaultsDict.Add(typeof(Vmomi.Fault.SoftRuleVioCorrectionDisallowed).FullName, new MigrationFaultInfo("IDH_TSFAULT_SOFT_RULE_VIOLATION_CORR_DISALLOWED"));
         mFaultsDict.Add(typeof(Vmomi.Fault.SoftRuleVioCorrectionImpact).FullName, new MigrationFaultInfo("IDH_TSFAULT_SOFT_RULE_VIOLATION_CORR_IMPACT"));
         mFaultsDict.Add(typeof(Vmomi.Fault.CannotAccessNetwork).FullName, new MigrationFaultInfo("IDH_TSFAULT"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoDiskSpace).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InsufficientStorageSpace).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoCompatibleDatastore).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NoConnectedDatastore).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.StorageDrsDisabledOnVm).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.StorageDrsIolbDisabledInternally).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.StorageVmotionIncompatible).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.NumVirtualCpusExceedsLimit).FullName, new MigrationFaultInfo("IDH_TSFAULT"));
         mFaultsDict.Add(typeof(Vmomi.Fault.VmFaultToleranceTooManyVMsOnHost).FullName, new MigrationFaultInfo("IDH_TSFAULT"));
         mFaultsDict.Add(typeof(Vmomi.Fault.InvalidDatastoreState).FullName, new MigrationFaultInfo("IDH_TSSDRS_MAIN"));
         mFaultsDict.Add(typeof(Vmomi.Fault.FaultTolerancePrimaryPowerOnNotAttempted).FullName, new MigrationFaultInfo("IDH_TSFAULT"));
         mFaultsDict.Add(typeof(Vmomi.Fault.FaultToleranceAntiAffinityViolated).FullName, new MigrationFaultInfo("IDH_TSFAULT"));
      }

      /// <summary>
      /// mf must be non-null, since its runtime type is read at once.
      /// </summary>
      public static MigrationFaultInfo GetFaultInfo(MethodFault mf)
      {
         MigrationFaultInfo faultInfo = null;
         if (mFaultsDict.TryGetValue(mf.GetType().FullName, out faultInfo))
         {
            // Writes into the shared dictionary entry, so the next lookup of the same fault type
            // overwrites the message this caller received.
            faultInfo.FaultString = mf.Message;
         }
         else
         {
            // Unknown fault types get a fresh object with the main troubleshooting topic and a
            // generic localized message, so the shared table is left unchanged.
            faultInfo = new MigrationFaultInfo("IDH_TSMAIN");
            faultInfo.FaultString = VpxClient.Common.Localization.Resource.GetString("Migration.Faults.Undefined");
         }
         return faultInfo;
      }
   }

   /// <summary>
   /// Rows are keyed in m_dictionary by GetItemID, and column 0 holds the time stamp that
   /// RemoveOldestFault parses back.
   /// </summary>
   public class MigrationFaultsList : ListViewData
   {
      private CollectionScope mScope;
      private EnumList mFaultReasonType;
 
      [System.ComponentModel.Browsable(false)]
      public CollectionScope Scope
      {
         get { return mScope; }
         set { mScope = value; }
      }
      /// <summary>
      /// Cap on rows; AddItem evicts before adding, so the list never grows past this.
      /// </summary>
      private int MAX_FAULTS = 30;

      public MigrationFaultsList()
      {
         base.ListsDataObjectArray = true;
         // Resolves reason codes to localized strings whose resource keys begin with the given
         // prefix; GetLocalizedProblemText depends on it.
         mFaultReasonType = new EnumList(typeof(ReasonCode), "Cluster.Migration.");
      }

      public override void SaveHeaderProp()
      {
         // Column layout is stored under the same preference name that GetHeaderProp reads.
         SaveHeaderProp(Helper.VpxClientKey.Preferences, "UI", "MigrationFaultsHeaderColumnsProp");
      }
      public override void GetHeaderProp()
      {
         GetHeaderProp(Helper.VpxClientKey.Preferences, "UI", "MigrationFaultsHeaderColumnsProp");
      }

      /// <summary>
      /// Returns true once the row is filled and false after logging any exception, leaving the row
      /// partly filled.
      /// </summary>
      public override bool AddSubItems(ListViewItem item, object obj)
      {
         try
         {
            Vmomi.Cluster.DrsFaults faults = (Vmomi.Cluster.DrsFaults)((ItemInfo)item.Tag).Tag;

            // Records the time the row is added, not the time the fault occurred. The
            // current-culture format must stay parseable by DateTime.Parse in RemoveOldestFault.
            AddSimpleTextSubItem(item, "", 0, DateTime.Now.ToString());

            string problem = GetLocalizedProblemText(faults.Reason);
            TextObject textObj = AddTextSubItem(item, "", 1, problem);
            textObj.ImageIndex = 0;
            
            // Column 2 starts empty and stays empty unless the first VM entry has a VM whose host
            // has a name.
            textObj = AddTextSubItem(item, "", 2, "");
            if (faults.FaultsByVm_.Count > 0)
            {
               // Only the first VM's host is shown, even when several VMs are listed.
               Vmomi.Cluster.DrsFaults.FaultsByVm fbv = faults.FaultsByVm_[0];
               if (fbv.Vm != null)
               {
                  HostSystemNode host = Helper.GetHostSystemNode(fbv.Vm.GetRuntime().Host);
                  if (!String.IsNullOrEmpty(host.Name))
                  {
                     textObj.TextList[0] = host.Name;
                     item.SubItems[2].Text = textObj.TextList[0];
                     // The host's Guid becomes the link text that OnLinkLabelClicked uses to look
                     // the object up again.
                     textObj.LinkLabelText = host.ManagedObject.Guid;
                     textObj.LinkLabelTextEx = host.ManagedObject.Guid;
                     textObj.ImageIndex = 0;
                  }
               }
            }
            return true;
         }
         catch (Exception ex)
         {
            Log.Trace(ex, "drs faults list error");
         }
         return false;
      }

      protected override void OnLinkLabelClicked(LinkObject linkObject)
      {
         // With no application object there is nowhere to navigate, so the link is turned off.
         if (Globals.TheApp == null)
         {
            linkObject.Disabled = true;
            return;
         }
         // Resolves the Guid stored by AddSubItems. If the object is no longer known, the link is
         // disabled instead of navigating.
         ManagedObject mo = VimContext.Service.ManagedObjects[linkObject.LinkLabelText];
         if (mo != null)
         {
            Globals.TheApp.NavigateTo(mo, ViewID.Summary, linkObject.LinkLabelTextEx);
         }
         else
            linkObject.Disabled = true;
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         ContextMenuStripEx cx = new ContextMenuStripEx();
         AddDefaultContextMenu(cx);
         cx.Show((Control)this, pt);
      }

      public void DoRemoveItems()
      {
         RemoveItems(true);
      }

      /// <summary>
      /// The row key is the fault's string form, so two faults with the same ToString map to the
      /// same key.
      /// </summary>
      public override object GetItemID(Object tag)
      {
         Vmomi.Cluster.DrsFaults faults = tag as Vmomi.Cluster.DrsFaults;
         VpxDebug.Assert(faults != null);
         return faults.ToString();
      }

      /// <summary>
      /// Limits the subscription to the cluster's DrsFault property, so OnUpdate fires only for DRS
      /// fault changes.
      /// </summary>
      protected override Vmomi.Core.PropertyCollector.PropertySpecArray PropertySpecs
      {
         get
         {
            return PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
               VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.DrsFault});
         }
      }

      protected override void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Clears all rows first so the list shows only the faults in this update. Every row
         // therefore gets a fresh time stamp.
         RemoveItems(true);
         base.OnUpdate(fUpdates);
      }

      public override ListViewItem AddItem(object tag, object obj)
      {
         // For example, with 30 rows present the 31st add first removes one row, which keeps the
         // count at 30.
         if (m_dictionary.Count >= MAX_FAULTS)
         {
            RemoveOldestFault();
         }
         return base.AddItem(tag, obj);
      }

      private void RemoveOldestFault()
      {
         ListViewItem oldest = null;
         // Starting at MaxValue makes the first parsed time the initial candidate.
         DateTime t2 = DateTime.MaxValue;
         try
         {
            foreach (System.Collections.DictionaryEntry de in m_dictionary)
            {
               ListViewItem item = (ListViewItem)de.Value;
               // Reads back the text written by AddSubItems; if a parse fails, the exception ends
               // the scan.
               DateTime t1 = DateTime.Parse(item.SubItems[0].Text);
               // The strict comparison keeps the first row found among equal times. For example,
               // rows stamped 10:00, 09:59 and 09:59 select the first 09:59 row.
               if (t2.CompareTo(t1) > 0)
               {
                  oldest = item;
                  t2 = t1;
               }
            }
         }
         catch (Exception ex)
         {
            VpxDebug.Log.Trace(ex);
         }
         // Nothing is removed if no time parsed before an exception, so the list can then exceed
         // the cap by one.
         if (oldest != null)
         {
            RemoveItem(oldest, true);
         }
      }

      private string GetLocalizedProblemText(string reasonCode)
      {
         string faultReason;
         try
         {
            // An ArgumentNullException from the lookup is treated as an internal reason code that
            // has no localized text.
            faultReason = mFaultReasonType.VcVal(reasonCode);
         }
         catch(ArgumentNullException anex)
         {
            VpxDebug.Assert(false, "DRS threw an internal reason code to us.");
            Log.Trace(anex, "DRS faults reported an internal reason code.");
            // Falls back to the generic unspecified-reason text so the row still gets a sentence.
            faultReason = Resource.GetString("Cluster.Migration.UnspecifiedReason");
         }
         StringBuilder sb = new StringBuilder();
         // Lowercases only the first character using the current culture, so "Insufficient
         // resources" becomes "insufficient resources" to fit mid-sentence in the problem
         // template.
         sb.Append(CultureInfo.CurrentCulture.TextInfo.ToLower(faultReason[0]));
         sb.Append(faultReason.Substring(1));
         faultReason = sb.ToString();
         return string.Format(Resource.GetString("Cluster.Migration.Problem"), faultReason);
      }
   }
}
