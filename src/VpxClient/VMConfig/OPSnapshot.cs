/*
 * A page of the VM configuration editor that edits two snapshot settings in the output spec's
 * flags: whether snapshots are disabled, and what happens to a snapshot when the VM powers off.
 * The spec stores the power-off behavior as a string. InterpretPowerOffBehavior maps that string
 * to the enum used by both the summary and the radio buttons, and the handlers write the server's
 * enum name back. Activate loads the controls while change handling is suppressed. The handlers
 * then write each user change to the spec and refresh the summary.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using V = Vmomi;

namespace VpxClient.VMConfig
{
	/// <summary>
	/// This page is for configuring the snapshot-related properties of the VM.
	/// Note that there's another page for the snapshot tree, it's OPSnapshotTree.
	/// </summary>
	public class OPSnapshot : GenericPage
	{
		#region Constructors
      /// <summary>
      /// The parameterless form only builds the controls; no editor or localized text is attached.
      /// </summary>
      public OPSnapshot()
         : base()
      {
         InitializeComponent();
      }

		public OPSnapshot (ConfigEditor ce)
			: base(ce)
		{
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPSnapshot.Title");
         mSummaryDisabled = Resource.GetString("CfgEdit.OPSnapshot.SummaryDisabled");
         mSummaryNormal = Resource.GetString("CfgEdit.OPSnapshot.SummaryNormal");
         mSummaryRevert = Resource.GetString("CfgEdit.OPSnapshot.SummaryRevert");
         mSummaryAsk = Resource.GetString("CfgEdit.OPSnapshot.SummaryAsk");
         mHelpID = "IDH_OPT_ADVANCED";
      }
		#endregion

		#region GenericPage methods
      /// <summary>
      /// Disabled snapshots take precedence over the power-off behavior. For example, a spec with
      /// SnapshotDisabled true and behavior revert summarizes as disabled. A null flag counts as
      /// enabled.
      /// </summary>
      public override string GetSummary()
      {
         // check for disabled snapshots option
			bool disabledSnapshots = mCE.OutSpec.Flags.SnapshotDisabled ?? false;
			if (disabledSnapshots == true)
				return mSummaryDisabled;
			
         // We'll need to print the power off behavior
         V.Vm.FlagInfo.PowerOffBehavior powerOff = InterpretPowerOffBehavior();
			switch (powerOff)
			{
			case V.Vm.FlagInfo.PowerOffBehavior.powerOff:
				return mSummaryNormal;
			case V.Vm.FlagInfo.PowerOffBehavior.revert:
				return mSummaryRevert;
			case V.Vm.FlagInfo.PowerOffBehavior.ask:
				return mSummaryAsk;
			default:
            // InterpretPowerOffBehavior returns only the three values handled above, so this
            // branch and the empty string after it are not reached.
            VpxDebug.Assert(false, "Shouldn't get here, bad PowerOffBehavior");
				break;
			}

			return String.Empty;  // should never get here
      }
		#endregion

		#region ConfigPage methods
		public override void Activate(ListViewEx list, ListViewItem item)
		{
			base.Activate (list, item);
			// Setting Checked on the checkbox and radio buttons raises their change events.
			// Clearing the flag keeps those handlers from writing the loaded values back to the
			// spec.
			this.mIsActivated = false;

			// set up button state
			this.mChkDisable.Checked = mCE.OutSpec.Flags.SnapshotDisabled.GetValueOrDefault() &&
			   mCE.OutSpec.Flags.SnapshotDisabled != null;

         // By default, snapshots can be enabled/disabled (i.e., the user is free to hit the checkbox.)
         // We turn them off if the VM has active snapshots, though.
         // VM can be null if we're doing creation.
         this.mChkDisable.Enabled = true;
         // Any root snapshot locks the disable checkbox while leaving its loaded state unchanged.
         // With no VM there are no snapshots to check, so the checkbox stays usable.
         if (mCE.VM != null)
         {
            V.Vm.SnapshotInfo sinfo = mCE.VM.GetSnapshot();
            if (sinfo != null && 
                sinfo.RootSnapshotList != null &&
                sinfo.RootSnapshotList.Count > 0)
            {
               this.mChkDisable.Enabled = false;
            }
         }

         // The power-off group is usable only while snapshots are enabled, which matches what
         // OnDisableChanged does after a user edit.
         this.mGrpPowerSnap.Enabled = !this.mChkDisable.Checked;

			// Handle the power off behavior option
			V.Vm.FlagInfo.PowerOffBehavior powerOff = InterpretPowerOffBehavior();
			switch (powerOff)
			{
			case V.Vm.FlagInfo.PowerOffBehavior.powerOff:
            this.mRadNothing.Checked = true;
				break;
			case V.Vm.FlagInfo.PowerOffBehavior.revert:
            this.mRadRevert.Checked = true;
				break;
			case V.Vm.FlagInfo.PowerOffBehavior.ask:
            this.mRadAsk.Checked = true;
				break;
			default:
            VpxDebug.Assert(false, "OPSnapshot: Unexpected PowerOffBehavior value");
				break;
			}

         this.mIsActivated = true;
		}
		#endregion

		#region OPSnapshot methods
      public override bool Deactivate ()
      {
         return base.Deactivate ();
      }

		/// <summary>
		/// Compares the spec string case-insensitively against each server enum name. A null or
		/// unrecognized string matches none of them, triggers a debug assert, and is treated as
		/// powerOff.
		/// </summary>
		protected V.Vm.FlagInfo.PowerOffBehavior InterpretPowerOffBehavior()
		{
			if (String.Compare(mCE.OutSpec.Flags.SnapshotPowerOffBehavior, 
         TypeOps.ServerGivenEnumName(V.Vm.FlagInfo.PowerOffBehavior.powerOff), true) == 0)
			{
				return V.Vm.FlagInfo.PowerOffBehavior.powerOff;
			}
			else if (String.Compare(mCE.OutSpec.Flags.SnapshotPowerOffBehavior, 
         TypeOps.ServerGivenEnumName(V.Vm.FlagInfo.PowerOffBehavior.revert), true) == 0)
			{
				return V.Vm.FlagInfo.PowerOffBehavior.revert;
			}
			else if (String.Compare(mCE.OutSpec.Flags.SnapshotPowerOffBehavior, 
         TypeOps.ServerGivenEnumName(V.Vm.FlagInfo.PowerOffBehavior.ask), true) == 0)
			{
				return V.Vm.FlagInfo.PowerOffBehavior.ask;
			}
			
         VpxDebug.Assert(false, "Snapshot PowerOffBehavior doesn't match any known value, assuming PowerOff");
         return V.Vm.FlagInfo.PowerOffBehavior.powerOff;
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Writes the checkbox state to the spec as an explicit true or false, and enables or
		/// disables the power-off group to match.
		/// </summary>
		private void OnDisableChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
			{
            if (this.mChkDisable.Checked)
				{
					mCE.OutSpec.Flags.SnapshotDisabled = true;
					this.mGrpPowerSnap.Enabled = false;
				}
				else
				{
					mCE.OutSpec.Flags.SnapshotDisabled = false;
					this.mGrpPowerSnap.Enabled = true;
				}

				mCE.UpdateSummary(mList, mListItem);
			}
		}

		private void OnPoweroffChanged(object sender, EventArgs e)
		{
         // Radio buttons raise CheckedChanged both for the button being cleared and for the one
         // being set. Acting only on the newly checked sender writes the spec once per switch.
         if (this.mIsActivated && ((RadioButton) sender).Checked)
         {
				if (this.mRadNothing.Checked)
				{
               mCE.OutSpec.Flags.SnapshotPowerOffBehavior = TypeOps.ServerGivenEnumName(V.Vm.FlagInfo.PowerOffBehavior.powerOff);
				}
				else if (mRadRevert.Checked)
				{
               mCE.OutSpec.Flags.SnapshotPowerOffBehavior = TypeOps.ServerGivenEnumName(V.Vm.FlagInfo.PowerOffBehavior.revert);
				}
				else if (mRadAsk.Checked)
				{
               mCE.OutSpec.Flags.SnapshotPowerOffBehavior = TypeOps.ServerGivenEnumName(V.Vm.FlagInfo.PowerOffBehavior.ask);
				}

				mCE.UpdateSummary(mList, mListItem);
			}
		}
		#endregion

		#region Windows Form Designer generated code
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

		private void InitializeComponent()
		{
         ComponentResourceManager resources = new ComponentResourceManager(typeof(OPSnapshot));
         this.mGrpPowerSnap = new System.Windows.Forms.GroupBox();
         this.mRadRevert = new System.Windows.Forms.RadioButton();
         this.mRadAsk = new System.Windows.Forms.RadioButton();
         this.mRadNothing = new System.Windows.Forms.RadioButton();
         this.mGrpGeneral = new System.Windows.Forms.GroupBox();
         this.staticDisable = new System.Windows.Forms.Label();
         this.mChkDisable = new System.Windows.Forms.CheckBox();
         this.mGrpPowerSnap.SuspendLayout();
         this.mGrpGeneral.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGrpPowerSnap
         // 
         resources.ApplyResources(this.mGrpPowerSnap, "mGrpPowerSnap");
         this.mGrpPowerSnap.Controls.Add(this.mRadRevert);
         this.mGrpPowerSnap.Controls.Add(this.mRadAsk);
         this.mGrpPowerSnap.Controls.Add(this.mRadNothing);
         this.mGrpPowerSnap.Name = "mGrpPowerSnap";
         this.mGrpPowerSnap.TabStop = false;
         // 
         // mRadRevert
         // 
         resources.ApplyResources(this.mRadRevert, "mRadRevert");
         this.mRadRevert.Name = "mRadRevert";
         this.mRadRevert.TabStop = true;
         this.mRadRevert.UseVisualStyleBackColor = true;
         this.mRadRevert.CheckedChanged += new System.EventHandler(this.OnPoweroffChanged);
         // 
         // mRadAsk
         // 
         resources.ApplyResources(this.mRadAsk, "mRadAsk");
         this.mRadAsk.Name = "mRadAsk";
         this.mRadAsk.TabStop = true;
         this.mRadAsk.UseVisualStyleBackColor = true;
         this.mRadAsk.CheckedChanged += new System.EventHandler(this.OnPoweroffChanged);
         // 
         // mRadNothing
         // 
         resources.ApplyResources(this.mRadNothing, "mRadNothing");
         this.mRadNothing.Name = "mRadNothing";
         this.mRadNothing.TabStop = true;
         this.mRadNothing.UseVisualStyleBackColor = true;
         this.mRadNothing.CheckedChanged += new System.EventHandler(this.OnPoweroffChanged);
         // 
         // mGrpGeneral
         // 
         resources.ApplyResources(this.mGrpGeneral, "mGrpGeneral");
         this.mGrpGeneral.Controls.Add(this.staticDisable);
         this.mGrpGeneral.Controls.Add(this.mChkDisable);
         this.mGrpGeneral.Name = "mGrpGeneral";
         this.mGrpGeneral.TabStop = false;
         // 
         // staticDisable
         // 
         resources.ApplyResources(this.staticDisable, "staticDisable");
         this.staticDisable.Name = "staticDisable";
         // 
         // mChkDisable
         // 
         resources.ApplyResources(this.mChkDisable, "mChkDisable");
         this.mChkDisable.Name = "mChkDisable";
         this.mChkDisable.UseVisualStyleBackColor = true;
         this.mChkDisable.CheckedChanged += new System.EventHandler(this.OnDisableChanged);
         // 
         // OPSnapshot
         // 
         this.Controls.Add(this.mGrpGeneral);
         this.Controls.Add(this.mGrpPowerSnap);
         this.Name = "OPSnapshot";
         this.mGrpPowerSnap.ResumeLayout(false);
         this.mGrpGeneral.ResumeLayout(false);
         this.ResumeLayout(false);

      }
		#endregion

		#region Data members
      /// <summary>
      /// Localized summary texts loaded by the editor constructor and chosen by GetSummary.
      /// </summary>
      protected string mSummaryDisabled;
		protected string mSummaryNormal;
		protected string mSummaryRevert;
		protected string mSummaryAsk;

      // Windows designer members
      private IContainer components;
      private GroupBox mGrpPowerSnap;
      private RadioButton mRadNothing;
      private RadioButton mRadRevert;
      private RadioButton mRadAsk;
      private GroupBox mGrpGeneral;
      private Label staticDisable;
      private CheckBox mChkDisable;
		#endregion
	}

}
