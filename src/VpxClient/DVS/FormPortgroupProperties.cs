using System;
using System.Windows.Forms;

using Vmomi.Dvs;
using static Vmomi.Core.PropertyCollector;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common.Util;

namespace VpxClient.DVS {
   public partial class FormPortgroupProperties : Form {
      DistributedVirtualPortgroup mDVpg;
      /// <summary>
      /// Readonly yet assigned in the constructor through an out argument of ProcessObjectContents,
      /// which C# allows only inside a constructor.
      /// </summary>
      readonly DistributedVirtualPortgroup.ConfigInfo mCfgInfo;

      public FormPortgroupProperties() {
         InitializeComponent();
      }

      public FormPortgroupProperties(
         DistributedVirtualPortgroup dvpg) {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();

         EvtetoDistributedVirtualSwitch.ConfigInfo dvsCfg = null;
         Vmomi.DistributedVirtualSwitch.Capability dvsCap = null;
         NetworkResourcePoolArray resourcePools = null;

         mDVpg = dvpg;

         // Get the portgroup name and set the form title.
         string pgName = mDVpg.Service.Inventory.Topology.NameOf(mDVpg);

         // An empty name keeps the title loaded from resources.
         if (pgName != string.Empty) {
            Text = string.Format(
               VpxClient.Common.Localization.Resource.GetString("FormPortgroupProperties.Properties"),
               VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(pgName));
         }

         // Get the related DVPgConfig, DVSConfig,
         // DVSCapability, and DVSResourcePool data from server.
         try {
            // One filter spec starts at the portgroup and follows its switch reference, so a
            // single round trip returns the properties of both objects.
            FilterSpecArray fsArray = CreateFilterSpec(mDVpg);
            ObjectContentArray retVal =
               mDVpg.Service.UpdatesManager.PropertyCollector.RetrieveContents(
                  fsArray);
            ProcessObjectContents(
               retVal, out dvsCfg, out mCfgInfo, out dvsCap, out resourcePools);
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
         // Runs even when retrieval failed; any value not received is passed as null.
         mDVpgProp.Init(mDVpg, mCfgInfo, dvsCfg, dvsCap, resourcePools);
         if (VpxClientCommon.Util.Helper.IsUplinkPortGroup(dvpg)) {
            mDVpgProp.MarkAsUplink();
         }
      }

      FilterSpecArray CreateFilterSpec(DistributedVirtualPortgroup dvPg) {
         VpxDebug.Assert(dvPg != null);
         FilterSpecArray fsArray = new FilterSpecArray();
         FilterSpec fs = FilterSpec.NewInstance();

         //create object set

         fs.ObjectSet = new ObjectSpecArray();
         // The path follows the portgroup's switch reference, so the switch's config, capability
         // and resource pools come back in the same result.
         fs.ObjectSet.Append(
            PropertyCollectorOps.ToObjectSpec(dvPg,
            VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.
            PropertyPath.Config.DistributedVirtualSwitch));

         //create prop set

         fs.PropSet = PropertyCollectorOps.ToPropSpecs(
            VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool);

         fsArray.Append(fs);
         return fsArray;
      }

      /// <summary>
      /// Matches each returned property by the type of its owning object and by property name. Null
      /// values are skipped, so an out stays null when its property is missing. A switch that is
      /// not a EvtetoDistributedVirtualSwitch matches no branch, and a value of an unexpected type
      /// also ends as null.
      /// </summary>
      void ProcessObjectContents(
         ObjectContentArray ocArr,
         out EvtetoDistributedVirtualSwitch.ConfigInfo dvsConfigInfo,
         out DistributedVirtualPortgroup.ConfigInfo pgConfigInfo,
         out Vmomi.DistributedVirtualSwitch.Capability dvsCapability,
         out NetworkResourcePoolArray resourcePools) {
         dvsConfigInfo = null;
         pgConfigInfo = null;
         dvsCapability = null;
         resourcePools = null;

         foreach (ObjectContent oc in ocArr) {
            foreach (Vmomi.DynamicProperty dp in oc.PropSet) {
               if (dp.Val == null) {
                  continue;
               }
               if (oc.Obj is EvtetoDistributedVirtualSwitch &&
                   (dp.Name ==
                    VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                    PropertyPath.Config)) {
                  dvsConfigInfo =
                     dp.Val as
                     EvtetoDistributedVirtualSwitch.ConfigInfo;
               } else if (oc.Obj is EvtetoDistributedVirtualSwitch &&
                          (dp.Name ==
                           VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                           PropertyPath.Capability_)) {
                  dvsCapability = dp.Val as Vmomi.DistributedVirtualSwitch.Capability;
               } else if (oc.Obj is EvtetoDistributedVirtualSwitch &&
                          (dp.Name ==
                           VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                           PropertyPath.NetworkResourcePool)) {
                  resourcePools = dp.Val as NetworkResourcePoolArray;
               } else if (oc.Obj as DistributedVirtualPortgroup != null &&
                          dp.Name ==
                          VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.
                          PropertyPath.Config) {
                  // get the ConfigInfo object to use for enforcing
                  // the READ-ONLY property of the various config controls.
                  pgConfigInfo = dp.Val as DistributedVirtualPortgroup.ConfigInfo;
               }
            }
         }
      }

      /// <summary>
      /// Returning false from UpdateConfigSpec keeps the dialog open. A null spec sends nothing but
      /// still closes with OK. Failures passed to AsyncError.Handler are handled there; only
      /// exceptions thrown by the call itself reach the catch below.
      /// </summary>
      void mOKBtn_Click(object sender, EventArgs e) {
         DistributedVirtualPortgroup.ConfigSpec cfg = null;

         if (!mDVpgProp.UpdateConfigSpec(ref cfg)) {
            return;
         }

         try {
            if (cfg != null) {
               mDVpg.Reconfigure(cfg, AsyncError.Handler);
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

      void mHelpBtn_Click(object sender, EventArgs e) {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp(mDVpgProp.GetHelpId());
      }
   }
}
