/*
 * Presents a warning for the standby or maintenance-mode operation given by OfflineType, with a
 * checkbox whose state callers read through EvacuateOffVMs. The main constructor runs its steps in
 * a required order. The operation type first sets the label and caption text, then the host list
 * decides whether the checkbox stays visible. Only after that does AdjustLayout move the checkbox
 * under the now-sized label and resize the form. A warning icon is painted on every paint, and the
 * OK and Cancel buttons close the dialog with Yes and Cancel results.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using VmomiSupport.Inventory;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vmomi;
using OfflineType = VpxClient.Common.UiCommands.HostSystem.OfflineType;

namespace VpxClient.Host {
   public class FormOfflineHostWarning : Form
   {
      /// <summary>
      /// Keeps the designer text and layout; the checkbox stays visible and checked because neither
      /// SetCheckboxVisibility nor AdjustLayout runs.
      /// </summary>
      public FormOfflineHostWarning( )
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      public FormOfflineHostWarning(OfflineType opType, ArrayList hosts)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         //Set Text For OpType
         SetTextForOpType(opType);

         //Set checkbox visibility
         SetCheckboxVisibility(hosts);

         //Adjust window layout after label autosize
         AdjustLayout();

         //Center this form to its parent
         this.StartPosition = FormStartPosition.CenterParent;
      }

      /// <summary>
      /// Replaces the label text only and does not move the checkbox, so text changed after
      /// construction needs AdjustLayout to keep the checkbox below the label.
      /// </summary>
      public string MainText
      {
         set { mLabelHelp.Text = value; }
      }

      /// <summary>
      /// Puts the checkbox 8 pixels below the label and grows or shrinks the form by the same
      /// amount. For example, label Bottom 120 and checkbox Top 90 give change 38, so the checkbox
      /// moves to Top 128 and the form grows 38 pixels; a second call with unchanged text gives 0.
      /// </summary>
      public void AdjustLayout()
      {
         int change = mLabelHelp.Bottom + 8 - mCheckboxEvacuateOffVMs.Top;
         mCheckboxEvacuateOffVMs.Top += change;

         this.Height += change;
      }

      /// <summary>
      /// True by default from the designer; reads false whenever SetCheckboxVisibility hid the
      /// checkbox, since it also unchecks it.
      /// </summary>
      public bool EvacuateOffVMs
      {
         get { return mCheckboxEvacuateOffVMs.Checked; }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         // Drawn after the base paint so the icon lies over the background, at the fixed padding
         // offsets.
         e.Graphics.DrawIcon(SystemIcons.Warning, RIGHT_PADDING, TOP_PADDING);
      }

      private void SetTextForOpType(OfflineType opType)
      {
         switch (opType)
         {
            case OfflineType.Standby:
               mLabelHelp.Text = Resource.GetString("VpxClient.Host.FormOfflineHostWarning.HostStandbyModeSafe");
               this.Text = Resource.GetString("VpxClient.Host.FormOfflineHostWarning.HostStandbyMode.Caption");
               break;

            case OfflineType.MaintenanceMode:
               mLabelHelp.Text = Resource.GetString("VpxClient.Host.FormOfflineHostWarning.HostMaintenanceMode");
               this.Text = Resource.GetString("VpxClient.Host.FormOfflineHostWarning.HostMaintenanceMode.Caption");
               break;

            // Any other operation type keeps the label and caption text applied from the form's
            // resources.
            default:
               break;
         }
      }

      private void SetCheckboxVisibility(ArrayList hosts)
      {
         // An empty list leaves the checkbox visible and checked.
         if (hosts.Count == 0)
            return;

         Vmomi.ManagedEntity entity = (hosts[0] as Vmomi.ManagedEntity);

         // Only the first entry is used to test for a single-host inventory, which always hides
         // the option.
         if (entity.Service.Inventory.IsSingleHost)
         {
            mCheckboxEvacuateOffVMs.Visible = false;
            mCheckboxEvacuateOffVMs.Checked = false;
            return;
         }
         
         foreach (Vmomi.ManagedEntity hostEntity in hosts)
         {            
            Vmomi.HostSystem host = null;
            if (hostEntity is Vmomi.ComputeResource)
               host = hostEntity.Service.Inventory.HostFor[(hostEntity as Vmomi.ComputeResource)];
            else if (hostEntity is Vmomi.HostSystem)
               host = (hostEntity as Vmomi.HostSystem);

            Vmomi.ComputeResource cr = host.Service.Inventory.ComputeResourceFor[host];

            int hostCount;
            // Without a constructed topology the count falls back to the selection size, which
            // makes the difference below 0 and so hides the checkbox.
            if (VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(hostEntity.Service))
               hostCount = VmomiSupport.Inventory.Utils.ChildCountOfType<Vmomi.HostSystem>(cr);
            else
               hostCount = hosts.Count;

            //VM left powered on will prevent host from exiting standby/maintenance modes.
            if ((cr as Vmomi.ClusterComputeResource) == null || hostCount - hosts.Count < 1)
            {
               // Hidden when the host's compute resource is not a cluster or no host would remain
               // outside the selection. A 3-host cluster with 2 selected leaves 1 and keeps the
               // option, while 3 selected leaves 0 and hides it. The whole selection count is
               // subtracted, and the first host that fails ends the loop.
               mCheckboxEvacuateOffVMs.Visible = false;
               mCheckboxEvacuateOffVMs.Checked = false;
               return;
            }
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (this.components != null)
            {
               this.components.Dispose();
            }
         }

         base.Dispose( disposing );
      }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOfflineHostWarning));
        this.mLabelHelp = new System.Windows.Forms.Label();
        this.mCheckboxEvacuateOffVMs = new System.Windows.Forms.CheckBox();
        this.mButtonCancel = new System.Windows.Forms.Button();
        this.mButtonOk = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // mLabelHelp
        // 
        resources.ApplyResources(this.mLabelHelp, "mLabelHelp");
        this.mLabelHelp.MaximumSize = new System.Drawing.Size(438, 0);
        this.mLabelHelp.Name = "mLabelHelp";
        // 
        // mCheckboxEvacuateOffVMs
        // 
        resources.ApplyResources(this.mCheckboxEvacuateOffVMs, "mCheckboxEvacuateOffVMs");
        this.mCheckboxEvacuateOffVMs.Checked = true;
        this.mCheckboxEvacuateOffVMs.CheckState = System.Windows.Forms.CheckState.Checked;
        this.mCheckboxEvacuateOffVMs.Name = "mCheckboxEvacuateOffVMs";
        this.mCheckboxEvacuateOffVMs.UseVisualStyleBackColor = true;
        // 
        // mButtonCancel
        // 
        resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
        this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.mButtonCancel.Name = "mButtonCancel";
        this.mButtonCancel.UseVisualStyleBackColor = true;
        // 
        // mButtonOk
        // 
        resources.ApplyResources(this.mButtonOk, "mButtonOk");
        this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.mButtonOk.Name = "mButtonOk";
        this.mButtonOk.UseVisualStyleBackColor = true;
        // 
        // FormOfflineHostWarning
        // 
        this.AcceptButton = this.mButtonOk;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.mButtonCancel;
        this.Controls.Add(this.mButtonOk);
        this.Controls.Add(this.mButtonCancel);
        this.Controls.Add(this.mCheckboxEvacuateOffVMs);
        this.Controls.Add(this.mLabelHelp);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "FormOfflineHostWarning";
        this.ResumeLayout(false);
        this.PerformLayout();
      }

      private const int RIGHT_PADDING = 12;
      private const int TOP_PADDING = 12;
      private System.ComponentModel.IContainer components;
      private Label mLabelHelp;
      private CheckBox mCheckboxEvacuateOffVMs;
      private Button mButtonCancel;
      private Button mButtonOk;
		#endregion
   }
}
