/*
 * Runs a VM configuration page for NPIV world wide names (WWNs): it reads the VM's original WWNs
 * from mCE.OrigConfig, lets the user keep, generate or remove them and pick node and port counts,
 * and writes the chosen operation into mCE.OutSpec. EvaluateStatus works out the original status
 * once and keeps it in mOrigStatus, and GetSummary, Activate and the change handlers all branch on
 * it. Activate fills the controls while mIsActivated is still false, so the radio and node-count
 * handlers skip prompting and port resets during setup. Node counts must be filled before port
 * counts, because the port list is built from the selected node count. WWNItem formats one 64-bit
 * WWN as colon-separated hex octets for display.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia.Utils;
using static Vmomi.Vm.ConfigSpec;
using QuabeVia;

using VpxClientCommon.Util;
using VpxClientUtil = VpxClient.Common.Util;     
using NPIVOP = Vmomi.Vm.ConfigSpec.NpivWwnOp;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Page shown by the config editor; mCE, mIsActivated, mList and mListItem are used here but are
   /// not declared in this class.
   /// </summary>
   public class OPAdvancedStorage : GenericPage
   {       
      #region Member variables
         private Container components = null;
         private System.Windows.Forms.GroupBox grpNPIV;
         private System.Windows.Forms.Label lblWWNType;
         private System.Windows.Forms.RadioButton radUnchanged;      
         private System.Windows.Forms.RadioButton radGenerate;
         private System.Windows.Forms.RadioButton radRemove;
         private System.Windows.Forms.TextBox txtAssignments;
         private System.Windows.Forms.Label lblRDMOnly;
         private System.Windows.Forms.Label lblExplanation;
         private System.Windows.Forms.Label lblAssignments;
         private System.Windows.Forms.Panel npivPanel;
         private System.Windows.Forms.CheckBox disableNPIVchk;
         private System.Windows.Forms.ComboBox wwnnCmb;
         private System.Windows.Forms.ComboBox wwpnCmb;
         private System.Windows.Forms.Label wwpnLbl;
         private System.Windows.Forms.Label wwnnLbl;

         // A value that describes the content of the label
         // to display in the summary pane of the UI
         protected string mSummaryNone;
         /// <summary>
         /// Like mSummaryNone, each of these is loaded from localized resources in the ConfigEditor
         /// constructor, and GetSummary returns exactly one of them per call.
         /// </summary>
         protected string mSummaryAssigned;
         protected string mSummaryExternal;
         protected string mSummaryGenerating;
         protected string mSummarySetting;
         protected string mSummaryRemoving;
         protected string mSummaryDisabled;

         /// <summary>
         /// UNEVALUATED is 0, the default value of the field, so a new page starts unevaluated
         /// until EvaluateStatus runs.
         /// </summary>
         private enum NPIVStatus { UNEVALUATED = 0,
                                   Unassigned = 1,
                                   VCAssigned = 2,
                                   HostAssigned = 3,
                                   External = 4
                                  };
         /// <summary>
         /// Set once by EvaluateStatus and never reset afterwards, so later changes to OrigConfig
         /// are not picked up; it describes the VM as loaded, not the user's choice.
         /// </summary>
         private NPIVStatus mOrigStatus;
         /// <summary>
         /// Computed in Activate; until then it keeps its default of false, and in that state
         /// Deactivate only clears the WWN operation.
         /// </summary>
         private bool mAllowChanges;
      #endregion

      /// <summary>
      /// Unboxes the selected combo item, so an item must be selected; the result therefore always
      /// has a value.
      /// </summary>
      private Nullable<int> NpivDesiredNodeWwns
      {
         get { return (Int32)wwnnCmb.SelectedItem; }
      }

      /// <summary>
      /// Same as the node count: valid only while wwpnCmb has a selected item.
      /// </summary>
      private Nullable< int > NpivDesiredPortWwns
      {
         get { return (Int32)wwpnCmb.SelectedItem; }
      }

     
      #region Constructors
         /// <summary>
         /// Builds the controls only; the page name, summary texts and help ID are not loaded on
         /// this path.
         /// </summary>
         public OPAdvancedStorage()
         {
            InitializeComponent();
         }        


         /// <summary>
         /// Builds the controls first, then loads every text the page shows in the editor's list
         /// and summary from localized resources.
         /// </summary>
         public OPAdvancedStorage(ConfigEditor ce)
         : base(ce)
         {
            InitializeComponent();

            mName = VpxClient.Common.Localization.Resource.GetString("VMConfig.OPAdvancedStorage.Name"); // Menu item text...
            mSummaryNone = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummaryNone");// label to display in summary pane
            mSummaryAssigned = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummaryAssigned"); 
            mSummaryExternal = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummaryExternal");
            mSummaryGenerating = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummaryGenerating");
            mSummarySetting = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummarySetting");
            mSummaryRemoving = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummaryRemoving");
            mSummaryDisabled = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.SummaryDisabled");

            mHelpID = "IDH_OPT_NPIV";

         }


         /// <summary>
         /// Determine if the WWN has been assigned or that it's not assigned at all
         /// </summary>
         protected void EvaluateStatus()
         {
            // If we haven't already done this..
            if (mOrigStatus == NPIVStatus.UNEVALUATED)
            {
               // Look for assigned WWN...
               if (mCE.OrigConfig != null &&
                   mCE.OrigConfig.NpivNodeWorldWideName != null &&
                   mCE.OrigConfig.NpivNodeWorldWideName.Count > 0 &&
                   mCE.OrigConfig.NpivPortWorldWideName.Count > 0)
               {

                  // Both WWN lists are non-empty but the type string is missing; External is used
                  // so that the summary and type label still have a case to show.
                  if(mCE.OrigConfig.NpivWorldWideNameType == null)
                  {
                     VpxDebug.Assert(false, "NPIV WWNs assigned but have no type! Assuming External");
                     Log.Trace("NPIV WWNs assigned but have no type! Assuming External");
                     mOrigStatus = NPIVStatus.External;
                     return;
                  }

                  // The type string is converted to the Vmomi enum; vc and hostd map to the two
                  // assigned states and everything else ends as External.
                  switch (ConfigHelpers.NpivWwnTypeFromString(
                     mCE.OrigConfig.NpivWorldWideNameType))
                  {
                     case Vmomi.Vm.ConfigInfo.NpivWwnType.vc:
                        mOrigStatus = NPIVStatus.VCAssigned;
                        return;
                     case Vmomi.Vm.ConfigInfo.NpivWwnType.hostd:
                        mOrigStatus = NPIVStatus.HostAssigned;
                        return;
                     case Vmomi.Vm.ConfigInfo.NpivWwnType.external:
                        mOrigStatus = NPIVStatus.External;
                        return;
                     // Unknown type values fall back to External, the same as a missing type.
                     default:
                        VpxDebug.Assert(false, "NPIV type not recognized, assuming External");
                        Log.Trace("NPIV type not recognized, assuming External");
                        mOrigStatus = NPIVStatus.External;
                        return;
                  };
               }

               // No assigned WWNs, status is unassigned..
               mOrigStatus = NPIVStatus.Unassigned;
            }
         }
      #endregion


      #region Function overrides and event handlers
         // member function overrides..
         ////////////////////////////////////////////////////////////////////////////////////
         // FUNCTION: GetSummary () //SUMM
         //
         // DESCRIPTION:
         //
         // Returns a string that describes the current selections in this 
         // control-page. The content of the returned string differs based
         // on whether pageActivated is called or not.
         //
         // RETURN VALUE:
         //
         // A string that describes the current configuration options.



         public override string GetSummary ()
         {
            // Find out if we have an assigned WWN
            EvaluateStatus();

            // if we have NOT MODIFIED anything, use an explaintion of the config file..
            // We don't perform any actions
            if (!radGenerate.Checked &&
                !radRemove.Checked &&
                !IsNpivAssigned())
               return mSummaryNone;

            // If the user is disabling NPIV, or it was already disabled before the page was activated
            if (disableNPIVchk.Checked ||
                (!mIsActivated && 
                mCE.OrigConfig != null && mCE.OrigConfig.NpivTemporaryDisabled == true))
            {
               // Disabling takes priority over Generate and Remove. An unassigned VM with no
               // action chosen still reports mSummaryNone even when the box is checked, because
               // that test comes first.
               return mSummaryDisabled;
            }

            // Before activation the radio buttons are not loaded yet, so the original status is
            // reported. Example: VCAssigned, not activated, not disabled gives mSummaryAssigned.
            if ((radUnchanged.Checked) || !mIsActivated)
            {
               // Unassigned cannot reach this switch once EvaluateStatus has run: with neither
               // Generate nor Remove checked, the first test already returned mSummaryNone.
               switch (mOrigStatus)
               {
                  case NPIVStatus.HostAssigned:
                     return mSummaryAssigned;
                  case NPIVStatus.VCAssigned:
                     return mSummaryAssigned;
                  case NPIVStatus.External:
                     return mSummaryExternal;
                  default:
                     VpxDebug.Assert(false, "Unrecognized WWN type or bad sequencing in page");
                     return string.Empty;

               }             
            }
            else
            {
               // This branch is reached only after activation with Unchanged cleared, so one of
               // Generate or Remove is checked.
               if (radGenerate.Checked)
               {
                  return mSummaryGenerating;
               }
               else //radRemove.Checked == true
               {
                  return mSummaryRemoving;
               }

            }
         }


         /// <summary>
         /// UNEVALUATED counts as not assigned, so callers run EvaluateStatus before relying on
         /// this.
         /// </summary>
         private bool IsNpivAssigned()
         {
            return (mOrigStatus != NPIVStatus.UNEVALUATED &&
                mOrigStatus != NPIVStatus.Unassigned);
         }
         ////////////////////////////////////////////////////////////////////////////////////
         // FUNCTION: Activate () //LOADVM
         //
         // DESCRIPTION:
         //
         // Loads data from the virtual machine configuration and config editor into
         // the control-page.
         //
         // RETURN VALUE:
         //
         // none.

         public override void Activate (ListViewEx         list,
                                        ListViewItem       item)
         {

            // The base activation runs on every call, but the setup below runs only on the first
            // one, because mIsActivated is set as the last step.
            base.Activate (list, item);

            if (mIsActivated == false)
            {
               // mOrigStatus must be known before PopulateWWNType, IsNpivAssigned and the
               // population steps below.
               EvaluateStatus();

               VpxDebug.Assert(mCE.Options.Capabilities.VmNpivWwnSupported, "OPAdvancedStorage shown despite lack of NPIV support in the environment!");

               // WWNs can be changed only while the VM is powered off.
               mAllowChanges = mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff;

               // It also needs NPIV support, plus either support for non-RDM VMs or at least one
               // RDM in the pending spec.
               mAllowChanges = mAllowChanges && mCE.Options.Capabilities.VmNpivWwnSupported &&
                  (mCE.Options.Capabilities.NpivWwnOnNonRdmVmSupported || ConfigHelpers.HasRDMs(mCE.OutSpec));
               

               // Disables the whole page when no change is allowed; the controls are still filled
               // so that the current state is visible.
               Enabled = mAllowChanges;

               // Comparing with true turns a null flag into unchecked. The disable-box handler has
               // no mIsActivated guard, so this can refresh the summary during setup.
               disableNPIVchk.Checked = mCE.OutSpec.NpivTemporaryDisabled == true;
               disableNPIVchk.Enabled = mCE.Options.Capabilities.VmNpivWwnDisableSupported;

               PopulateWWNType();
               
               // Only show the remove option if we need to!
               radRemove.Visible = IsNpivAssigned();
               // Remove is offered only when the VM already has WWNs; an invisible button is also
               // disabled so it cannot be checked.
               radRemove.Enabled = radRemove.Visible;

               // Default action is no change..
               radUnchanged.Checked = true;

               if (mAllowChanges && mCE.OutSpec.NpivWorldWideNameOp != null)
               {
                  // Restores an operation already pending in OutSpec (for example from an earlier
                  // activation) over the default Unchanged choice.
                  PopulateActionOperation(mCE.OutSpec.NpivWorldWideNameOp);
               }

               // Must come before PopulatePortOptions, which reads the selected node count. The
               // selection change here does not repopulate ports, because mIsActivated is still
               // false.
               PopulateNodeOptions();
               // Called directly, since the node combo's handler skips work before activation.
               PopulatePortOptions();
               
               if (!IsNpivAssigned())
               {
                  txtAssignments.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.NoAssignments");
               }
               else
               {
                  // If we're here, mCE.OrigConfig must be non-null...
                  VpxDebug.Assert(mCE.OrigConfig != null);
                  // Shows the existing node and port WWNs as read-only text.
                  PopulateAssignedPortsAndNodes(mCE.OrigConfig.NpivNodeWorldWideName,
                                                mCE.OrigConfig.NpivPortWorldWideName);
               }

               // When non-RDM VMs are supported, the RDM-only notice is hidden and the panel grows
               // by the label's height to use that space.
               if (mCE.Options.Capabilities.NpivWwnOnNonRdmVmSupported &&
                   lblRDMOnly.Visible)
               {
                  lblRDMOnly.Hide ();
                  // Only the height changes; the width is kept.
                  npivPanel.Size = new Size (npivPanel.Width, npivPanel.Height + lblRDMOnly.Height);
               }


               // This line must come at the end!
               mIsActivated = true;
            }
         }

         private void PopulateNodeOptions()
         {
            // Both counts stay 0 when there is no original config, so every count from 1 up is
            // offered.
            int assignedWWNs = 0;
            int assignedPortWWNs = 0;

            if(mCE.OrigConfig != null)
            {
               assignedWWNs = mCE.OrigConfig.NpivNodeWorldWideName.Count;
               assignedPortWWNs = mCE.OrigConfig.NpivPortWorldWideName.Count;
            }


            // This limit always ends up as 16, since it starts at 0 and the test below replaces
            // any value of 0 or less.
            int maxWWNsAllowed = 0;

            if (maxWWNsAllowed <= 0)
               maxWWNsAllowed = 16;


            // Cleared first so that repeated calls don't append duplicate counts.
            wwnnCmb.Items.Clear();
            // We decided to allow changes in the number of WWNs, even though we had
            // them all populated...
            for (int ii = 1; ii <= maxWWNsAllowed; ii++)
            {
               // The list never offers fewer nodes than are already assigned. With 2 assigned it
               // shows 2..16; with none it shows 1..16. A count is skipped when no multiple of it
               // within the limit reaches the number of ports already assigned.
               if(ii >= assignedWWNs && (maxWWNsAllowed / ii) * ii >= assignedPortWWNs)
                  wwnnCmb.Items.Add(ii);
            }

            // With no stored count, the smallest allowed count is selected.
            if(mCE.OutSpec.NpivDesiredNodeWwns == null)
            {
               wwnnCmb.SelectedIndex = 0;
            }
            else
            {
               // The cast makes the lookup compare Int32 values, which matches the boxed ints
               // added to Items.
               wwnnCmb.SelectedItem = (Int32)mCE.OutSpec.NpivDesiredNodeWwns;
            }

            VpxDebug.Assert(wwnnCmb.SelectedItem != null);

            // We expect the Port WWN list to be re-populated when you change
            // the selected option for Node WWNs.

         }

         private void PopulatePortOptions()
         {
            // A port count below the ports already assigned is never offered.
            int assignedWWNs = 0;

            if (mCE.OrigConfig != null)
            {
               assignedWWNs = mCE.OrigConfig.NpivPortWorldWideName.Count;
            }

            int maxWWNsAllowed = 0;

            if (maxWWNsAllowed <= 0)
               maxWWNsAllowed = 16;

            // Requires a selected node count, so PopulateNodeOptions must have run first.
            Int32 nodeWWNs = this.NpivDesiredNodeWwns.Value;

            wwpnCmb.Items.Clear();
            // We decided to allow changes in the number of WWNs, even though we had
            // them all populated...
            for (int ii = 1; ii <= maxWWNsAllowed; ii++)
            {
               // Port counts must be multiples of the node count. Example: 3 nodes and 4 assigned
               // ports give 6, 9, 12 and 15. The node filter keeps this list from ever being
               // empty.
               if (ii >= assignedWWNs && ii % nodeWWNs == 0)
               {
                  wwpnCmb.Items.Add(ii);
               }
            }

            // No stored count (for example after the node combo cleared it) selects the smallest
            // valid multiple.
            if (mCE.OutSpec.NpivDesiredPortWwns == null)
            {
               wwpnCmb.SelectedIndex = 0;
            }
            else
            {
               // The Int32 cast matches the boxed ints in Items, as for the node combo.
               wwpnCmb.SelectedItem = (Int32)mCE.OutSpec.NpivDesiredPortWwns;
            }

            VpxDebug.Assert(wwpnCmb.SelectedItem != null);
         }



         /// <summary>
         /// Maps a pending operation string to a radio button. Checking a button fires its
         /// CheckedChanged handler, but OnActionChanged does nothing before activation.
         /// </summary>
         private void PopulateActionOperation(string operation)
         {
            switch (ConfigHelpers.NpivWwnOpFromString(operation))
            {
               case Vmomi.Vm.ConfigSpec.NpivWwnOp.generate:
                  radGenerate.Checked = true;
                  break;
               // Extend is shown as Generate, because Deactivate turns Generate into extend
               // whenever WWNs already exist.
               case Vmomi.Vm.ConfigSpec.NpivWwnOp.extend:
                  radGenerate.Checked = true;
                  break;
               case Vmomi.Vm.ConfigSpec.NpivWwnOp.remove:
                  VpxDebug.Assert(radRemove.Enabled, 
                     "WWN Op is remove when that's not valid!");
                  radRemove.Checked = true;
                  break;
               // A set operation is shown as Unchanged, so Deactivate will clear it unless the
               // user picks another action.
               case Vmomi.Vm.ConfigSpec.NpivWwnOp.set:
                  VpxDebug.Assert(true, "NPIV Settings: OpCode Set should not be used in client");
                  radUnchanged.Checked = true; //default to this
                  break;
               default:
                  VpxDebug.Assert(false, "Unrecognized WWN Op");
                  radUnchanged.Checked = true; //default to this
                  break;
            };

            // Called explicitly because no CheckedChanged event fires when the chosen button was
            // already checked, and the combos would otherwise keep stale enabled states.
            this.EnableItems();

         }

         /// <summary>
         /// Fills the read-only assignments box with a localized node heading and list, followed by
         /// a port heading and list.
         /// </summary>
         private void PopulateAssignedPortsAndNodes(
            LongArray nodes, LongArray ports )
         {
            
            // Get the displayable strings for each assigned WWN..
            ArrayList nodeStrings = new ArrayList();
            ArrayList portStrings = new ArrayList();
            // Each WWN is converted to its colon-separated hex form by WWNItem.
            foreach (Int64 nodeWWN in nodes)
            {
               nodeStrings.Add(new WWNItem(nodeWWN).ToString());

            }
            foreach(Int64 portWWN in ports)
            {
               portStrings.Add(new WWNItem(portWWN).ToString());
            }

            // Cleared first because the text is built by appending to it.
            txtAssignments.Text = String.Empty;

            // The plural heading is used for more than one WWN; one or zero WWNs get the singular
            // heading.
            txtAssignments.Text += nodeStrings.Count > 1 ?
               VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.NodeWWNPlural") :
               VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.NodeWWNSingular");
            
            // ToArray with a string type yields the string[] that String.Join needs.
            txtAssignments.Text += String.Join(", ", (string[])nodeStrings.ToArray(typeof(System.String)));

            txtAssignments.Text += portStrings.Count > 1 ?
               VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.PortWWNPlural") :
               VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.PortWWNSingular");
            

            txtAssignments.Text += String.Join(", ", (string[])portStrings.ToArray(typeof(System.String)));
         }

         /// <summary>
         /// Sets the type label from mOrigStatus, so EvaluateStatus must have run first.
         /// </summary>
         private void PopulateWWNType()
         {
            switch (mOrigStatus)
            {
               case NPIVStatus.Unassigned :
                  lblWWNType.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.WWNUnassigned");
                  return;
               case NPIVStatus.VCAssigned:
                  lblWWNType.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.WWNFromVC");
                  return;
               case NPIVStatus.HostAssigned:
                  lblWWNType.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.WWNFromHostd");
                  return;
               case NPIVStatus.External:
                  lblWWNType.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.WWNExternal");
                  return;
               // UNEVALUATED leaves the label empty.
               default:
                  lblWWNType.Text = String.Empty;
                  break;
            }
         }

         /// <summary>
         /// Treats a missing array and an empty one alike.
         /// </summary>
         private bool IsNullOrEmpty(LongArray array)
         {
            return array == null || array.Count == 0;
         }


         ////////////////////////////////////////////////////////////////////////////////////
         // FUNCTION: Deactivate () //SAVEVM
         //
         // DESCRIPTION:
         //
         // Saves the NPIV settings into the config editor's output spec. The config
         // editor will apply these changes to the virtual machine at a later time.
         //
         // RETURN VALUE:
         //
         // The result of the base class deactivation.

         public override bool Deactivate ()
         {
            // With changes not allowed, only the operation is cleared; the disable flag and
            // desired counts in OutSpec are left as they were.
            if (!mAllowChanges)
            {
               mCE.OutSpec.NpivWorldWideNameOp = null;
            }
            else
            {
               // The flag is sent only where the environment supports disabling; otherwise it is
               // null so that it is left out.
               if(mCE.Options.Capabilities.VmNpivWwnDisableSupported)
               {
                  mCE.OutSpec.NpivTemporaryDisabled = disableNPIVchk.Checked;
               }
               else
               {
                  mCE.OutSpec.NpivTemporaryDisabled = null;
               }

               if (radUnchanged.Checked)
               {
                  // NPIV settings is specifically marked as unchanged..
                  mCE.OutSpec.NpivWorldWideNameOp = null;
               }
               else if (radGenerate.Checked)
               {
                  // If the VM currently has no NPIV WWNs assigned, then we're adding them.
                  // We're extending (modifying) them otherwise...
                  if (mCE.OrigConfig == null ||
                      (IsNullOrEmpty(mCE.OrigConfig.NpivNodeWorldWideName) &&
                      IsNullOrEmpty(mCE.OrigConfig.NpivPortWorldWideName)))
                  {
                     // generate is used when the VM has no WWNs at all (no original config, or
                     // both lists empty).
                     mCE.OutSpec.NpivWorldWideNameOp =
                        ConfigHelpers.NpivWwnOpToString(Vmomi.Vm.ConfigSpec.NpivWwnOp.generate);
                  }
                  else
                  {
                     // Any existing node or port WWN turns the request into extend.
                     mCE.OutSpec.NpivWorldWideNameOp =
                        ConfigHelpers.NpivWwnOpToString(Vmomi.Vm.ConfigSpec.NpivWwnOp.extend);
                  }
                  

                  // The counts are sent only for Generate. Both combos offer at most 16, so the
                  // short casts keep the value.
                  mCE.OutSpec.NpivDesiredNodeWwns = (short)this.NpivDesiredNodeWwns;
                  mCE.OutSpec.NpivDesiredPortWwns = (short)this.NpivDesiredPortWwns;
               }
               else if (radRemove.Checked)
               {
                  // Remove sends no counts; any desired counts already in OutSpec stay as they
                  // are.
                  mCE.OutSpec.NpivWorldWideNameOp =
                     ConfigHelpers.NpivWwnOpToString(Vmomi.Vm.ConfigSpec.NpivWwnOp.remove);

               }
            }

            // The base result is returned whichever branch ran.
            return base.Deactivate ();
         }
      #endregion





      #region Component Designer Code
         ////////////////////////////////////////////////////////////////////////////////////
         // FUNCTION:    Dispose (bool disposing)
         //
         // DESCRIPTION:
         //
         // Clean-up any resources being used.

         protected override void Dispose(bool disposing)
         {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if(disposing)
            {
               if(components != null)
               {
                  components.Dispose();
               }
            }

            base.Dispose(disposing);
         }

         ////////////////////////////////////////////////////////////////////////////////////
         // FUNCTION: InitializeComponent ()
         //
         // DESCRIPTION:
         //
         // Create and initialize various components used by this user control.

         private void InitializeComponent()
         {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPAdvancedStorage));
            this.lblRDMOnly = new System.Windows.Forms.Label();
            this.grpNPIV = new System.Windows.Forms.GroupBox();
            this.npivPanel = new System.Windows.Forms.Panel();
            this.wwpnCmb = new System.Windows.Forms.ComboBox();
            this.wwnnCmb = new System.Windows.Forms.ComboBox();
            this.wwpnLbl = new System.Windows.Forms.Label();
            this.wwnnLbl = new System.Windows.Forms.Label();
            this.txtAssignments = new System.Windows.Forms.TextBox();
            this.lblAssignments = new System.Windows.Forms.Label();
            this.radRemove = new System.Windows.Forms.RadioButton();
            this.radGenerate = new System.Windows.Forms.RadioButton();
            this.radUnchanged = new System.Windows.Forms.RadioButton();
            this.lblWWNType = new System.Windows.Forms.Label();
            this.disableNPIVchk = new System.Windows.Forms.CheckBox();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.grpNPIV.SuspendLayout();
            this.npivPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRDMOnly
            // 
            resources.ApplyResources(this.lblRDMOnly, "lblRDMOnly");
            this.lblRDMOnly.Name = "lblRDMOnly";
            // 
            // grpNPIV
            // 
            resources.ApplyResources(this.grpNPIV, "grpNPIV");
            this.grpNPIV.Controls.Add(this.npivPanel);
            this.grpNPIV.Controls.Add(this.disableNPIVchk);
            this.grpNPIV.Controls.Add(this.lblExplanation);
            this.grpNPIV.Controls.Add(this.lblRDMOnly);
            this.grpNPIV.Name = "grpNPIV";
            this.grpNPIV.TabStop = false;
            // 
            // npivPanel
            // 
            resources.ApplyResources(this.npivPanel, "npivPanel");
            this.npivPanel.Controls.Add(this.wwpnCmb);
            this.npivPanel.Controls.Add(this.wwnnCmb);
            this.npivPanel.Controls.Add(this.wwpnLbl);
            this.npivPanel.Controls.Add(this.wwnnLbl);
            this.npivPanel.Controls.Add(this.txtAssignments);
            this.npivPanel.Controls.Add(this.lblAssignments);
            this.npivPanel.Controls.Add(this.radRemove);
            this.npivPanel.Controls.Add(this.radGenerate);
            this.npivPanel.Controls.Add(this.radUnchanged);
            this.npivPanel.Controls.Add(this.lblWWNType);
            this.npivPanel.Name = "npivPanel";
            // 
            // wwpnCmb
            // 
            this.wwpnCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wwpnCmb.FormattingEnabled = true;
            resources.ApplyResources(this.wwpnCmb, "wwpnCmb");
            this.wwpnCmb.Name = "wwpnCmb";
            // 
            // wwnnCmb
            // 
            this.wwnnCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wwnnCmb.FormattingEnabled = true;
            resources.ApplyResources(this.wwnnCmb, "wwnnCmb");
            this.wwnnCmb.Name = "wwnnCmb";
            this.wwnnCmb.SelectedIndexChanged += new System.EventHandler(this.wwnnCmb_SelectedIndexChanged);
            // 
            // wwpnLbl
            // 
            resources.ApplyResources(this.wwpnLbl, "wwpnLbl");
            this.wwpnLbl.Name = "wwpnLbl";
            // 
            // wwnnLbl
            // 
            resources.ApplyResources(this.wwnnLbl, "wwnnLbl");
            this.wwnnLbl.Name = "wwnnLbl";
            // 
            // txtAssignments
            // 
            resources.ApplyResources(this.txtAssignments, "txtAssignments");
            this.txtAssignments.Name = "txtAssignments";
            this.txtAssignments.ReadOnly = true;
            // 
            // lblAssignments
            // 
            resources.ApplyResources(this.lblAssignments, "lblAssignments");
            this.lblAssignments.Name = "lblAssignments";
            // 
            // radRemove
            // 
            resources.ApplyResources(this.radRemove, "radRemove");
            this.radRemove.Name = "radRemove";
            this.radRemove.CheckedChanged += new System.EventHandler(this.radRemove_CheckedChanged);
            // 
            // radGenerate
            // 
            resources.ApplyResources(this.radGenerate, "radGenerate");
            this.radGenerate.Name = "radGenerate";
            this.radGenerate.CheckedChanged += new System.EventHandler(this.radGenerate_CheckedChanged);
            // 
            // radUnchanged
            // 
            resources.ApplyResources(this.radUnchanged, "radUnchanged");
            this.radUnchanged.Name = "radUnchanged";
            this.radUnchanged.CheckedChanged += new System.EventHandler(this.radUnchanged_CheckedChanged);
            // 
            // lblWWNType
            // 
            resources.ApplyResources(this.lblWWNType, "lblWWNType");
            this.lblWWNType.Name = "lblWWNType";
            // 
            // disableNPIVchk
            // 
            resources.ApplyResources(this.disableNPIVchk, "disableNPIVchk");
            this.disableNPIVchk.Name = "disableNPIVchk";
            this.disableNPIVchk.UseVisualStyleBackColor = true;
            this.disableNPIVchk.CheckedChanged += new System.EventHandler(this.disableNPIVchk_CheckedChanged);
            // 
            // lblExplanation
            // 
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.Name = "lblExplanation";
            // 
            // OPAdvancedStorage
            // 
            this.Controls.Add(this.grpNPIV);
            resources.ApplyResources(this, "$this");
            this.Name = "OPAdvancedStorage";
            this.grpNPIV.ResumeLayout(false);
            this.grpNPIV.PerformLayout();
            this.npivPanel.ResumeLayout(false);
            this.npivPanel.PerformLayout();
            this.ResumeLayout(false);

         }
      #endregion

      /// <summary>
      /// Shared by the three radio handlers; checking one button fires CheckedChanged on both the
      /// old and the new button.
      /// </summary>
      private void OnActionChanged(object sender, EventArgs e)
      {
         // Before activation nothing happens, so Activate can set buttons without prompting the
         // user or refreshing the summary.
         if (mIsActivated)
         {
            // Only the button that became checked is handled, and only for a VM that already had
            // WWNs, since changing them then replaces existing assignments.
            if (sender is RadioButton && (sender as RadioButton).Checked == true && 
               mOrigStatus != NPIVStatus.Unassigned)
            {
               if (radGenerate.Checked || radRemove.Checked)
               {
                  // Confirm the change with the user first..
                  DialogResult answer =
                     Dialogs.ShowYesNoQs(VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.ConfirmChange"),
                                            VpxClient.Common.Localization.Resource.GetString("CfgEdit.OPAdvancedStorage.ChangeWWN"));
                  // On any answer but Yes, the choice is reverted to Unchanged. mIsActivated is
                  // cleared around the revert so its own CheckedChanged events don't prompt again.
                  if (answer != DialogResult.Yes)
                  {
                     mIsActivated = false;
                     radUnchanged.Checked = true;
                     mIsActivated = true;
                  }
               }
            }

            // Refreshes the editor's summary, which calls GetSummary; this runs for both the
            // unchecked and the checked button.
            mCE.UpdateSummary(mList, mListItem);
         }
      }

      private void disableNPIVchk_CheckedChanged(object sender, EventArgs e)
      {
         // Refreshes the summary so that the disabled text shows at once.
         mCE.UpdateSummary(mList, mListItem);
      }

      private void radGenerate_CheckedChanged(object sender, EventArgs e)
      {
         // Combo states are updated before the summary refresh and any confirmation.
         EnableItems();
         OnActionChanged(sender, e);
      }

      private void radUnchanged_CheckedChanged(object sender, EventArgs e)
      {
         // Checking Unchanged disables the count combos through EnableItems.
         EnableItems();
         OnActionChanged(sender, e);
      }

      private void radRemove_CheckedChanged(object sender, EventArgs e)
      {
         // Remove takes no counts, so EnableItems disables the combos.
         EnableItems();
         OnActionChanged(sender, e);
      }

      private void EnableItems()
      {
         // The count combos and their labels are usable only with Generate, the only action for
         // which Deactivate writes the counts.
         bool enable = radGenerate.Checked;
         
         wwnnCmb.Enabled = enable;
         wwpnCmb.Enabled = enable;
         wwnnLbl.Enabled = enable;
         wwpnLbl.Enabled = enable;
      }

      private void wwnnCmb_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Skipped during Activate, which fills the port list itself and must keep any stored port
         // count.
         if (mIsActivated)
         {
            // Has no value if not changed via user to allow
            // the setter to take true priority..
            mCE.OutSpec.NpivDesiredPortWwns = null;
            // The valid port counts depend on the node count, so the stored port count is dropped
            // and the list is rebuilt. Example: 4 nodes and no assigned ports gives 4, 8, 12, 16,
            // with 4 selected.
            this.PopulatePortOptions();
         }
      }
   }

   /// <summary>
   /// Wraps one 64-bit WWN only so that it can be formatted for display.
   /// </summary>
   public class WWNItem
   {
      private Int64 mWWN;
      public WWNItem(Int64 wwn)
      {
         mWWN = wwn;
      }

      /// <summary>
      /// Example: 0x20000025B5000001 becomes "20:00:00:25:b5:00:00:01". Negative values print as
      /// their 16-digit two's-complement hex.
      /// </summary>
      public override string ToString()
      {
         // Format as a string containing 16 hex digits
         string hex = mWWN.ToString("x16");  

         // Insert colons between each octet
         ArrayList octets = new ArrayList();
         // The 16 digits are split into 8 pairs, one per byte, from high to low.
         for (int ii = 0; ii < 8; ii++)
         {
            octets.Add(hex.Substring(2 * ii, 2));
         }

         // Joins the pairs with colons; no colon is added at either end.
         return String.Join(":", (string[])octets.ToArray(typeof(System.String)));
      }
   }
}
