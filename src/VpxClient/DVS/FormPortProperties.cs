/*
 * Edits the settings of one distributed virtual port. The constructor stores the port and its
 * portgroup, and Init must run next: it checks through Helper whether the port may be edited,
 * reads switch configuration, capability, network resource pools and portgroup policy in one
 * property-collector call, and passes them to the embedded PropertiesControl. ShowDialog(handler)
 * keeps a completion handler. On OK the control builds a port ConfigSpec, which goes to the
 * switch's ReconfigurePort, and the returned task is watched with that handler. The switch used
 * there is set either by Init or, when only a portgroup is known, from the portgroup's
 * configuration while results are processed.
 */
using System;
using System.Windows.Forms;

using static Vmomi.Core.PropertyCollector;
using Vmomi.Dvs;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using Ssoc = System.Collections;
using VpxClient.Common.Util;

using VpxClientCommon;
using VpxClientCommon.Util;
using static VpxClientCommon.TaskMonitor;

namespace VpxClient.DVS {
   public partial class FormPortProperties : Form {
      DistributedVirtualPort mDvPort;
      /// <summary>
      /// Target of ReconfigurePort in the OK handler; assigned in Init when the entity is a switch,
      /// otherwise taken from the portgroup configuration in ProcessObjectContents.
      /// </summary>
      EvtetoDistributedVirtualSwitch mDvs;
      DistributedVirtualPortgroup mDvPg;
      /// <summary>
      /// Passed to TaskMonitor.Watch; only ShowDialog(TaskCompletionHandler) assigns it, so calling
      /// the plain ShowDialog leaves it null.
      /// </summary>
      TaskCompletionHandler mPortReconfiguredHandler;

      public FormPortProperties() {
         InitializeComponent();
      }

      /// <summary>
      /// Display parameters are applied before InitializeComponent builds the controls; Init is
      /// still required afterwards to load the data the properties control shows.
      /// </summary>
      public FormPortProperties(
         DistributedVirtualPortgroup portgroup,
         DistributedVirtualPort dvPort) {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
         mDvPg = portgroup;
         mDvPort = dvPort;
      }

      /// <summary>
      /// Returns false, so the caller should not show the dialog, when Helper refuses editing or
      /// when retrieval throws (the exception is shown first). A portgroup argument replaces the
      /// one given to the constructor; an entity of any other type skips the edit check entirely.
      /// </summary>
      public bool Init(Vmomi.ManagedEntity mo) {
         // If it's DVS, then check if DVS properties can be edited.
         // If not, don't continue. If yes, set the DVS.
         if (mo as EvtetoDistributedVirtualSwitch != null) {
            mDvs = mo as EvtetoDistributedVirtualSwitch;
            if (!VpxClient.Common.Util.Helper.ShowEditCommandInDVPort(mDvPort, mDvPg, mDvs)) {
               return false;
            }
         } else if (mo as DistributedVirtualPortgroup != null) {
            mDvPg = mo as DistributedVirtualPortgroup;
            if (!VpxClient.Common.Util.Helper.ShowEditCommandInDVPort(mDvPort, mDvPg)) {
               return false;
            }
         }

         EvtetoDistributedVirtualSwitch.ConfigInfo dvsCfgInfo = null;
         Vmomi.DistributedVirtualSwitch.Capability dvsCapability = null;
         EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy dvPgPolicy = null;
         NetworkResourcePoolArray resourcePools = null;

         try {
            bool bIsUplinkPg = false;
            FilterSpecArray filterArr;
            ObjectContentArray resultArr;

            // With a portgroup, one filter reads the portgroup config and traverses to its switch,
            // so a single call returns both objects; without one, only the switch's three
            // properties are read and dvPgPolicy stays null.
            if (mDvPg != null) {
               filterArr = new FilterSpecArray();
               filterArr.Append(CreateFilterSpec(mDvPg));
               bIsUplinkPg = VpxClientCommon.Util.Helper.IsUplinkPort(mDvPg);
               resultArr =
                  mDvPg.Service.UpdatesManager.PropertyCollector.RetrieveContents(
                     filterArr);
            } else {
               Vmomi.ManagedEntity[] mos = { mDvs };
               filterArr = PropertyCollectorOps.ToFilterSpecArray(
                  mos,
                  VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config,
                  VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_,
                  VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool);
               resultArr =
                  mDvs.Service.UpdatesManager.PropertyCollector.RetrieveContents(
                     filterArr);
            }
            ProcessObjectContents(
               resultArr, out dvsCfgInfo, out dvPgPolicy,
               out dvsCapability, out resourcePools);


            mDvPortProp.Init(mDvPort, dvsCfgInfo, dvPgPolicy, dvsCapability,
                             resourcePools);

            // Called after Init so the uplink marking applies to the state Init has just loaded.
            if (bIsUplinkPg) {
               mDvPortProp.MarkAsUplink();
            }
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
            return false;
         }
         return true;
      }

      public DialogResult ShowDialog(TaskCompletionHandler portReconfigured) {
         mPortReconfiguredHandler = portReconfigured;
         return ShowDialog();
      }

      /// <summary>
      /// The ObjectSpec starts at the portgroup, and the TraversalSpec follows its config's switch
      /// reference, so the result holds one ObjectContent for the portgroup and one for its switch;
      /// the property list mixes paths from both types for that reason.
      /// </summary>
      FilterSpec CreateFilterSpec(DistributedVirtualPortgroup dvPg) {
         FilterSpec fs = FilterSpec.NewInstance();

         ObjectSpec os = ObjectSpec.NewInstance();
         os.Obj = dvPg;

         TraversalSpec ts = TraversalSpec.NewInstance();
         ts.Type = typeof(DistributedVirtualPortgroup);
         ts.Path =
            VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.
            PropertyPath.Config.DistributedVirtualSwitch;
         os.SelectSet.Append(ts);

         fs.ObjectSet.Append(os);
         fs.PropSet = PropertyCollectorOps.ToPropSpecs(
            VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool);

         return fs;
      }

      /// <summary>
      /// Every out starts null and is set only when a non-null property matches both its owner's
      /// type and its name, so a missing property, a switch of another type or a value of an
      /// unexpected type leaves it null.
      /// </summary>
      void ProcessObjectContents(
         ObjectContentArray ocArr,
         out EvtetoDistributedVirtualSwitch.ConfigInfo dvsCfgInfo,
         out EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy pgPolicy,
         out Vmomi.DistributedVirtualSwitch.Capability dvsCapability,
         out NetworkResourcePoolArray resourcePools) {
         dvsCfgInfo = null;
         pgPolicy = null;
         dvsCapability = null;
         resourcePools = null;

         foreach (ObjectContent oc in ocArr) {
            foreach (Vmomi.DynamicProperty dp in oc.PropSet) {
               if (dp.Val == null) {
                  continue;
               }
               if (oc.Obj as EvtetoDistributedVirtualSwitch != null && 
                   (dp.Name ==
                    VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                    PropertyPath.Config)) {
                  dvsCfgInfo =
                     dp.Val as EvtetoDistributedVirtualSwitch.ConfigInfo;
               } else if (oc.Obj as EvtetoDistributedVirtualSwitch != null && 
                          (dp.Name ==
                           VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                           PropertyPath.Capability_)) {
                  dvsCapability = dp.Val as Vmomi.DistributedVirtualSwitch.Capability;
               } else if (oc.Obj as EvtetoDistributedVirtualSwitch != null &&
                          (dp.Name ==
                           VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                           PropertyPath.NetworkResourcePool)) {
                  resourcePools = dp.Val as NetworkResourcePoolArray;
               } else if (oc.Obj as DistributedVirtualPortgroup != null &&
                          dp.Name ==
                          VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.
                          PropertyPath.Config) {
                  DistributedVirtualPortgroup.ConfigInfo pgConfigInfo =
                     dp.Val as DistributedVirtualPortgroup.ConfigInfo;
                  if (pgConfigInfo != null) {
                     // A switch already given to Init is kept; only the portgroup path fills mDvs
                     // here, which the OK handler depends on.
                     if (mDvs == null) {
                        mDvs = pgConfigInfo.DistributedVirtualSwitch as
                           EvtetoDistributedVirtualSwitch;
                     }
                     pgPolicy = pgConfigInfo.Policy as
                       EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy;
                  }
               }
            }
         }
      }

      /// <summary>
      /// When UpdateConfigSpec returns false the dialog stays open so the input can be corrected. A
      /// null spec sends nothing but still closes the dialog with OK. The single spec is wrapped in
      /// an array because ReconfigurePort takes many ports at once, and the task is only watched,
      /// not awaited, so errors surface later through the handler.
      /// </summary>
      void mOKBtn_Click(object sender, EventArgs e) {
         DistributedVirtualPort.ConfigSpec cfg = null;

         if (!mDvPortProp.UpdateConfigSpec(ref cfg)) {
            return;
         }

         try {
            if (cfg != null) {
               DistributedVirtualPort.ConfigSpecArray newConfigs =
                  new DistributedVirtualPort.ConfigSpecArray();
               newConfigs.Append(cfg);
               Vmomi.Task retVal = mDvs.ReconfigurePort(newConfigs);
               TaskMonitor.Watch(retVal, mPortReconfiguredHandler);
            }
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
         // Even if all the configurations fail the expectation is that
         // the user experience is consistent where the Properties dialog
         // always closes on an Apply. So exceptions are being handled
         // at the specific section level.
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// The help topic comes from the properties control.
      /// </summary>
      void mHelpBtn_Click(object sender, EventArgs e) {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp(mDvPortProp.GetHelpId());
      }
   }
}
