/*
 * Edits a virtual machine's NUMA memory affinity, the set of node numbers whose memory it may use.
 * Activate reads the target's node count, creates an empty affinity set in the output spec when
 * one is needed, and maps the set onto checkboxes. The constructor stored each checkbox's node
 * number in its Tag. Deactivate rebuilds the set from the checked boxes when the affinity radio is
 * chosen. An empty set stands for no affinity. The group is hidden on single-node targets or with
 * automatic vMotion, and the spec is then left untouched.
 */
namespace VpxClient.VMConfig {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using VpxClient.Common.Localization;

    using Vim = QuabeVia;
    using Vmodl = Vmomi;

   public class RPMemoryAdvanced : GenericPage {
      /////////////////////////////////////////////////////////////////////////
      ///
      ///                          INITIALIZATION
      ///
      ///
      public RPMemoryAdvanced() {
         // Required for Win Form Designer support
         InitializeComponent();
      }

      public RPMemoryAdvanced(ConfigEditor ce) : base(ce) {
         // Required for Win Form Designer support
         InitializeComponent();

         // Initialize our member variables
         mName = Resource.GetString("CfgEdit.RPMemoryAdvanced.AdvancedMemory");
         mSummaryNull = Resource.GetString("CfgEdit.RPMemoryAdvanced.SummaryNull");
         mSummaryFormat = Resource.GetString("CfgEdit.RPMemoryAdvanced.SummaryFormat");

         // Assign node numbers
         foreach (Control control in mPnlNodes.Controls) {
            // Each panel child must be a CheckBox whose text is its node number. Activate and
            // Deactivate cast every child to CheckBox, and Convert.ToInt32 throws if the text is
            // not numeric.
            VpxDebug.Assert(control is CheckBox);
            control.Tag = Convert.ToInt32(control.Text);
         }

         // Required for HELP
         mHelpID = "IDH_RSRC_ADVANCED_MEMORY";
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            SUMMARIZE
      ///
      ///
      public override String GetSummary() {
         // If NUMA is not enabled, show special summary:
         if (mCE.Target.NumNumaNodes > 1) {
            // With more than one node, the format receives the node count, e.g. 4. One node or
            // none falls back to the fixed summary.
            return String.Format(mSummaryFormat, mCE.Target.NumNumaNodes);
         } else {
            return mSummaryNull;
         }
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            ACTIVATE
      ///
      ///
      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item) {
         // Initialize common page state
         base.Activate(list, item);

         mAffinityCount = mCE.Target.NumNumaNodes;

         // If have no affinity, build default:
         if (mAffinityCount > 1 && mCE.OutSpec.MemoryAffinity == null) {
            // The new affinity starts with an empty set, which the radios below read as the
            // no-affinity choice.
            mCE.OutSpec.MemoryAffinity = Vmomi.Vm.AffinityInfo.NewInstance();
            mCE.OutSpec.MemoryAffinity.AffinitySet = new Vim.IntArray();
         }
         
         mAffinityInfo = mCE.OutSpec.MemoryAffinity;

         // Special case: is Automatic vMotion enabled?
         // If so, no NUMA affinity is permitted:
         mGrpAffinity.Visible = (mAffinityCount > 1 && !mCE.Target.AutoVmotion.GetValueOrDefault());

         // Update affinity
         if (mGrpAffinity.Visible) {
            VpxDebug.Assert(mAffinityInfo != null);
            // Setting these radios raises OnAffinityRadio, which enables the node panel only for
            // the affinity choice.
            mRadNoAffinity.Checked = mAffinityInfo.AffinitySet.Count == 0;
            mRadAffinity.Checked = mAffinityInfo.AffinitySet.Count > 0;
            foreach (CheckBox check in mPnlNodes.Controls) {
               int nodeNumber = (int)check.Tag;
               // Boxes at or beyond the node count are hidden: with 4 nodes, tags below 4 stay
               // visible and tags 4 and up are hidden. A visible box is checked only if its tag is
               // in the set.
               check.Visible = (nodeNumber < mAffinityCount);
               check.Checked = false;
               foreach (int node in mAffinityInfo.AffinitySet) {
                  if (node == nodeNumber) {
                     check.Checked = true;
                     break;
                  }
               }
            }
         }

         // Take permissions into account
         if (!mCE.Privileges.Resource) {
            // This also disables the affinity group, which is a top-level control, so Deactivate
            // then skips writing the set.
            foreach (Control control in Controls) {
               control.Enabled = false;
            }
         }

         // Finalize page state
         mCE.UpdateSummary(mList, mListItem);
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            DEACTIVATE
      ///
      ///
      public override bool Deactivate() {
         // Update state:
         if (mGrpAffinity.Visible && mGrpAffinity.Enabled) {
            VpxDebug.Assert(mAffinityInfo != null);
            // The set is rebuilt from scratch on each call. With the affinity radio on and boxes
            // tagged 0 and 2 checked, the set becomes {0, 2}. With the no-affinity radio, or with
            // no box checked, it stays empty.
            mAffinityInfo.AffinitySet.Clear();
            if (mRadAffinity.Checked) {
               foreach (CheckBox check in mPnlNodes.Controls) {
                  if (check.Enabled && check.Checked) {
                     int nodeNumber = (int)check.Tag;
                     mAffinityInfo.AffinitySet.Append(nodeNumber);
                  }
               }
            }
         }
         return true;
      }


      /////////////////////////////////////////////////////////////////////////
      ///
      ///                       CONTROL GENERATOR CODE
      ///
      ///
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPMemoryAdvanced));
         this.mGrpAffinity = new System.Windows.Forms.GroupBox();
         this.mPnlNodes = new System.Windows.Forms.Panel();
         this.mChk4 = new System.Windows.Forms.CheckBox();
         this.mChk3 = new System.Windows.Forms.CheckBox();
         this.mChk2 = new System.Windows.Forms.CheckBox();
         this.mChk1 = new System.Windows.Forms.CheckBox();
         this.mChk5 = new System.Windows.Forms.CheckBox();
         this.mChk6 = new System.Windows.Forms.CheckBox();
         this.mChk7 = new System.Windows.Forms.CheckBox();
         this.mChk8 = new System.Windows.Forms.CheckBox();
         this.mRadAffinity = new System.Windows.Forms.RadioButton();
         this.mRadNoAffinity = new System.Windows.Forms.RadioButton();
         this.mLblSelectAffinity = new System.Windows.Forms.Label();
         this.mGrpAffinity.SuspendLayout();
         this.mPnlNodes.SuspendLayout();
         this.SuspendLayout();
         this.mGrpAffinity.Controls.Add(this.mPnlNodes);
         this.mGrpAffinity.Controls.Add(this.mRadAffinity);
         this.mGrpAffinity.Controls.Add(this.mRadNoAffinity);
         this.mGrpAffinity.Controls.Add(this.mLblSelectAffinity);
			resources.ApplyResources(this.mGrpAffinity, "mGrpAffinity");
         this.mGrpAffinity.Name = "mGrpAffinity";
         this.mGrpAffinity.TabStop = false;
         this.mPnlNodes.Controls.Add(this.mChk4);
         this.mPnlNodes.Controls.Add(this.mChk3);
         this.mPnlNodes.Controls.Add(this.mChk2);
         this.mPnlNodes.Controls.Add(this.mChk1);
         this.mPnlNodes.Controls.Add(this.mChk5);
         this.mPnlNodes.Controls.Add(this.mChk6);
         this.mPnlNodes.Controls.Add(this.mChk7);
         this.mPnlNodes.Controls.Add(this.mChk8);
			resources.ApplyResources(this.mPnlNodes, "mPnlNodes");
         this.mPnlNodes.Name = "mPnlNodes";
			resources.ApplyResources(this.mChk4, "mChk4");
         this.mChk4.Name = "mChk4";
			resources.ApplyResources(this.mChk3, "mChk3");
         this.mChk3.Name = "mChk3";
			resources.ApplyResources(this.mChk2, "mChk2");
         this.mChk2.Name = "mChk2";
			resources.ApplyResources(this.mChk1, "mChk1");
         this.mChk1.Name = "mChk1";
			resources.ApplyResources(this.mChk5, "mChk5");
         this.mChk5.Name = "mChk5";
			resources.ApplyResources(this.mChk6, "mChk6");
         this.mChk6.Name = "mChk6";
			resources.ApplyResources(this.mChk7, "mChk7");
         this.mChk7.Name = "mChk7";
			resources.ApplyResources(this.mChk8, "mChk8");
         this.mChk8.Name = "mChk8";
			resources.ApplyResources(this.mRadAffinity, "mRadAffinity");
         this.mRadAffinity.Name = "mRadAffinity";
         this.mRadAffinity.CheckedChanged += new System.EventHandler(this.OnAffinityRadio);
         this.mRadNoAffinity.Checked = true;
         this.mRadNoAffinity.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.mRadNoAffinity, "mRadNoAffinity");
         this.mRadNoAffinity.Name = "mRadNoAffinity";
         this.mRadNoAffinity.TabStop = true;
         this.mRadNoAffinity.CheckedChanged += new System.EventHandler(this.OnAffinityRadio);
			resources.ApplyResources(this.mLblSelectAffinity, "mLblSelectAffinity");
         this.mLblSelectAffinity.Name = "mLblSelectAffinity";
         this.Controls.Add(this.mGrpAffinity);
         this.Name = "RPMemoryAdvanced";
			resources.ApplyResources(this, "$this");
         this.mGrpAffinity.ResumeLayout(false);
         this.mPnlNodes.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                              SERVICES
      ///
      ///
      private void OnAffinityRadio(Object sender, EventArgs e) {
         // Both radios share this handler, so the node panel follows whichever radio is checked.
         mPnlNodes.Enabled = mRadAffinity.Checked;
      }
      /////////////////////////////////////////////////////////////////////////
      ///
      ///                           INSTANCE DATA
      ///
      ///
      private IContainer components;
      private GroupBox mGrpAffinity;
      private Label mLblSelectAffinity;
      private RadioButton mRadNoAffinity;
      private RadioButton mRadAffinity;
      private Panel mPnlNodes;
      private CheckBox mChk1;
      private CheckBox mChk2;
      private CheckBox mChk3;
      private CheckBox mChk4;
      private CheckBox mChk5;
      private CheckBox mChk6;
      private CheckBox mChk7;
      private CheckBox mChk8;
      /// <summary>
      /// Points at the output spec's affinity object, so Deactivate edits the spec in place. It is
      /// null when the target has a single node and the spec had no affinity.
      /// </summary>
      private Vmomi.Vm.AffinityInfo mAffinityInfo;
      private String mSummaryNull;
      private String mSummaryFormat;
      private int mAffinityCount = 4;
   }
}
