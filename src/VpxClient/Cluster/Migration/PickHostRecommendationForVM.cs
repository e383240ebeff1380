/*
 * Shows DRS recommendations for powering on a VM in a recommendation table and names the window
 * after the VM targeted by the first recommendation's power-on action. Power On applies the
 * checked recommendations and closes the dialog. An InvalidArgument during apply shows a
 * stale-recommendations error and disables Power On. The table's check-changed event turns the
 * button back on only while at least one recommendation is checked. Cancel, or Escape through
 * CancelButton, closes without applying anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi.Cluster;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia.Utils;
using QuabeVia;
using Vmomi.Fault;
using VpxClientCommon.Util;
namespace VpxClient.Cluster.Migration
{
        /// <summary>
        /// Lets the user choose which host recommendations to apply for a VM being powered on;
        /// stale recommendations keep it open with Power On disabled.
        /// </summary>
        public class PickHostRecommendationForVM : System.Windows.Forms.Form
        {
                private System.ComponentModel.IContainer components;

                /// <summary>
                /// The table both displays the recommendations and applies the checked ones, and
                /// the dialog reads its check state to gate Power On.
                /// </summary>
                private DRSRecommendationView mRecommendationTable;
                private Button mCancelButton;
                private Button mHelpButton;
                private Button mPowerOnButton;
                private Label staticExplanationLabel;

                /// <summary>
                /// This constructor leaves the table unfilled and skips the display settings and
                /// table setup that the other constructor performs.
                /// </summary>
                public PickHostRecommendationForVM()
                {
                        InitializeComponent();
                }

                /// <summary>
                /// hostRecs must hold at least one recommendation; only the first one's actions are
                /// searched for the VM being powered on.
                /// </summary>
                public PickHostRecommendationForVM(RecommendationArray hostRecs)
                {
                        InitializeComponent();
             
                        // apply windows setting for this dialog
                        DialogsDisplayParams.SetDialogDisplayParams(this);

                        // The table is configured here before FillRecommendationTable runs at the
                        // end of the constructor.
                        mRecommendationTable.RemovePanels();
                        mRecommendationTable.EnableOverrideMode(true);

                        //get the powered off TargetVM
                        Vmomi.VirtualMachine powerOnTargetVM = null;
                        // Action types arrive as server enum names, so the local enum is turned
                        // into that string before comparing.
                        string power_on = TypeOps.ServerGivenEnumName(Vmomi.Cluster.Action.ActionType.powerOn);
                        // Only the first power-on action is used, because the break stops the
                        // scan, so any later power-on actions are ignored.
                        foreach (Vmomi.Cluster.Action action in hostRecs[0].Action)
                        {
                                if (action.Type == power_on)
                                {
                                        // Casting through object compiles whatever Target's static
                                        // type is; a target that is not a VM throws at runtime.
                                        powerOnTargetVM = (Vmomi.VirtualMachine)(object)action.Target;
                                        break;
                                }
                        }

                        // change the dialog title according to the powered off vm
                        if (powerOnTargetVM != null)
                        {
                                string targetVMName = powerOnTargetVM.Service.Inventory.GetName(powerOnTargetVM);
                                // With no power-on action or an empty name, the title keeps its
                                // resource default.
                                if (!string.IsNullOrEmpty(targetVMName))
                                {
                                        // The name is the format's only argument, so a VM named
                                        // web01 replaces {0} in the localized title.
                                        Text = string.Format(Resource.GetString("AddHostToClusterWizard.AddHostToClusterDlg.HostRecommendationsFor"), targetVMName);
                                }
                        }

                        // fill recommendation table by passed recommendations
                        mRecommendationTable.FillRecommendationTable(hostRecs, null);
                        Focus();
                }

                private void mPowerOnButton_Click(object sender, System.EventArgs e)
                {
                        try
                        {
                                // Close only after the apply succeeds, so a failure leaves the
                                // choices on screen.
                                mRecommendationTable.ApplyCheckedRecommendations();
                                Close();
                        }
                        catch (InvalidArgument)
                        {
                                // InvalidArgument is read as stale recommendations, and other
                                // exceptions propagate. Power On stays disabled until a check
                                // change re-enables it.
                                DialogBox.ShowError(
                                    Resource.GetString("Cluster.Migration.PickHostRecommendationForVm.StaleRecommendations"),
                                    Resource.GetString("Cluster.Migration.PickHostRecommendationForVm.StaleRecommendations.Caption")
                                    );
                                mPowerOnButton.Enabled = false;
                        }
                }

                /// <summary>
                /// Shows the HTML help topic for this ID and leaves the dialog open.
                /// </summary>
                private void mHelpButton_Click(object sender, System.EventArgs e)
                {
                        VmHelp.ShowHTMLHelp("IDH_DRS_POWER_SINGLE");
                }

                /// <summary>
                /// Pressing Escape reaches this handler too, because this button is the form's
                /// CancelButton, so both paths close without applying.
                /// </summary>
                private void mCancelButton_Click(object sender, System.EventArgs e)
                {
                        Close();
                }

                /// <summary>
                /// Runs on every check change in the table. This is the only shown path that
                /// re-enables Power On after a stale-recommendation failure, and it does so only
                /// when a recommendation is checked.
                /// </summary>
                private void mRecommendationTable_ItemCheckChanged(object sender, EventArgs args)
                {
                        mPowerOnButton.Enabled = mRecommendationTable.IsAnyRecommendationChecked();
                }

                /// <summary>
                /// components is disposed only when present; the table, buttons and label are
                /// released as child controls by base.Dispose.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        if (disposing && components != null)
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                #region generated Code
                /// <summary>
                /// AcceptButton and CancelButton let Enter trigger Power On and Escape trigger
                /// Cancel.
                /// </summary>
                private void InitializeComponent()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickHostRecommendationForVM));
                        this.mCancelButton = new System.Windows.Forms.Button();
                        this.mHelpButton = new System.Windows.Forms.Button();
                        this.mPowerOnButton = new System.Windows.Forms.Button();
                        this.staticExplanationLabel = new System.Windows.Forms.Label();
                        this.mRecommendationTable = new DRSRecommendationView();
                        this.SuspendLayout();
                        // 
                        // mCancelButton
                        // 
                        resources.ApplyResources(this.mCancelButton, "mCancelButton");
                        this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.mCancelButton.Name = "mCancelButton";
                        this.mCancelButton.TabStop = false;
                        this.mCancelButton.UseVisualStyleBackColor = true;
                        this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
                        // 
                        // mHelpButton
                        // 
                        resources.ApplyResources(this.mHelpButton, "mHelpButton");
                        this.mHelpButton.Name = "mHelpButton";
                        this.mHelpButton.UseVisualStyleBackColor = true;
                        this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
                        // 
                        // mPowerOnButton
                        // 
                        resources.ApplyResources(this.mPowerOnButton, "mPowerOnButton");
                        this.mPowerOnButton.Name = "mPowerOnButton";
                        this.mPowerOnButton.TabStop = false;
                        this.mPowerOnButton.UseVisualStyleBackColor = true;
                        this.mPowerOnButton.Click += new System.EventHandler(this.mPowerOnButton_Click);
                        // 
                        // staticExplanationLabel
                        // 
                        resources.ApplyResources(this.staticExplanationLabel, "staticExplanationLabel");
                        this.staticExplanationLabel.Name = "staticExplanationLabel";
                        // 
                        // mRecommendationTable
                        // 
                        this.mRecommendationTable.Active = false;
                        resources.ApplyResources(this.mRecommendationTable, "mRecommendationTable");
                        this.mRecommendationTable.AutoArrangeButtons = true;
                        this.mRecommendationTable.BackColor = this.BackColor;
                        this.mRecommendationTable.BorderColor = System.Drawing.SystemColors.ControlDark;
                        this.mRecommendationTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.mRecommendationTable.BottomSeparator = false;
                        this.mRecommendationTable.ButtonsStartPosition = new System.Drawing.Point(4, 6);
                        this.mRecommendationTable.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextOnLeft;
                        this.mRecommendationTable.CanHideToolbar = true;
                        this.mRecommendationTable.CanShowButtonsTextOptions = true;
                        this.mRecommendationTable.Content = this.mRecommendationTable;
                        this.mRecommendationTable.ControlIndex = 0;
                        this.mRecommendationTable.DockPaddingExtend = 6;
                        this.mRecommendationTable.MutualyExclusiveMode = true;
                        this.mRecommendationTable.ASynchronousMode = false;
                        this.mRecommendationTable.GapBetweenButtons = 4;
                        this.mRecommendationTable.HasBorder = false;
                        this.mRecommendationTable.InsertControl = false;
                        this.mRecommendationTable.LeftSeparator = false;
                        this.mRecommendationTable.MinimumSize = new System.Drawing.Size(583, 100);
                        this.mRecommendationTable.Name = "mRecommendationTable";
                        this.mRecommendationTable.Owner = null;
                        this.mRecommendationTable.RightSeparator = false;
                        this.mRecommendationTable.Serializable = false;
                        this.mRecommendationTable.StyleEx = 0;
                        this.mRecommendationTable.TabStyleButtons = false;
                        this.mRecommendationTable.ToolbarProp = "";
                        this.mRecommendationTable.TopSeparator = false;
                        this.mRecommendationTable.ViewID = EvteTo.CustomControls.ViewID.None;
                        this.mRecommendationTable.ViewType = EvteTo.CustomControls.ViewType.Custom;
                        this.mRecommendationTable.VimContext = null;
                        this.mRecommendationTable.ItemCheckChanged += new ItemCheckChangedEventHandler(this.mRecommendationTable_ItemCheckChanged);
                        // 
                        // PickHostRecommendationForVM
                        // 
                        this.AcceptButton = this.mPowerOnButton;
                        resources.ApplyResources(this, "$this");
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.CancelButton = this.mCancelButton;
                        this.Controls.Add(this.staticExplanationLabel);
                        this.Controls.Add(this.mPowerOnButton);
                        this.Controls.Add(this.mHelpButton);
                        this.Controls.Add(this.mCancelButton);
                        this.Controls.Add(this.mRecommendationTable);
                        this.MaximizeBox = false;
                        this.Name = "PickHostRecommendationForVM";
                        this.ResumeLayout(false);

                }
                #endregion
        }
}
