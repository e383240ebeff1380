/*
 * Asks for confirmation before powering on a virtual machine or vApp, naming the root vApp that
 * contains the target. The "don't show again" checkbox starts from a saved registry preference,
 * and clicking OK writes its state back. Callers read IsMessageDisabled after the dialog closes.
 */
using System;
using System.Windows.Forms;

using Vim = Vmomi;
using VimEx = QuabeVia;
using Resource = VpxClient.Common.Localization.Resource;
using VpxClient.Common.Util;


namespace VpxClient.Voe
{
   public class ConfirmPowerOnDialog : Form
   {
      // Key checking if message is to be disabled was made negative to not impose
      // to every fresh installation to ignore anything.
      // Key is set when clicked on OK.
      private const string KEY_IS_DISABLED = "DisablePowerOnInVAppWarning";

      private System.ComponentModel.IContainer components;
      private Button btOK;
      private Button btCancel;
      private Label lbMessage;
      private CheckBox cbDisplay;

      /// <summary>
      /// Reads the checkbox at the time of the call; after OK it matches the saved preference.
      /// </summary>
      public bool IsMessageDisabled { get { return cbDisplay.Checked; } }

      public ConfirmPowerOnDialog(Vim.ManagedEntity target)
      {
         if(!(target is Vim.VirtualMachine) && !(target is Vim.VirtualApp))
         {
            VpxDebug.Assert(false, "Trying to show ConfirmPowerOnDialog on something that is not a vApp or VM");
         }

         InitializeComponent();

         // A missing preference reads as false, so the checkbox starts cleared on a fresh install.
         cbDisplay.Checked = VpxClientCommon.Util.RegKey.GetBool(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, KEY_IS_DISABLED, false);

         string message = string.Empty;
         Vim.VirtualApp rootVApp = null;

         if(target is Vim.VirtualMachine)
         {
            message = Resource.GetString("VOE.ConfirmPowerOnDialog.VM");
            // For a virtual machine or a vApp alike, the message names the vApp that
            // VAppTools.GetRootVApp returns.
            rootVApp = VAppTools.GetRootVApp((Vim.VirtualMachine)target);
         }
         else if(target is Vim.VirtualApp)
         {
            message = Resource.GetString("VOE.ConfirmPowerOnDialog.vApp");
            rootVApp = VAppTools.GetRootVApp((Vim.VirtualApp)target);
         }

         VpxDebug.Assert(rootVApp != null, "Trying to show ConfirmPowerOnDialog on something that is not contained in a vApp");

         string rootVAppName = rootVApp.Service.Inventory.Topology.NameOf(rootVApp);

         // The localized message is a format string whose first placeholder receives the root
         // vApp's name.
         lbMessage.Text = string.Format(message, rootVAppName);
      }

      /// <summary>
      /// Only OK saves the choice; Cancel closes through its DialogResult and leaves the stored
      /// preference unchanged.
      /// </summary>
      private void btOK_Click(object sender, EventArgs e)
      {
         VpxClientCommon.Util.RegKey.SetBool(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, KEY_IS_DISABLED, cbDisplay.Checked);
      }

      protected override void Dispose(bool disposing)
      {
         if(disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(ConfirmPowerOnDialog));
         btOK = new Button();
         btCancel = new Button();
         lbMessage = new Label();
         cbDisplay = new CheckBox();
         SuspendLayout();
         //
         // btOK
         //
         resources.ApplyResources(btOK, "btOK");
         btOK.DialogResult = DialogResult.OK;
         btOK.Name = "btOK";
         btOK.UseVisualStyleBackColor = true;
         btOK.Click += new EventHandler(btOK_Click);
         //
         // btCancel
         //
         resources.ApplyResources(btCancel, "btCancel");
         btCancel.DialogResult = DialogResult.Cancel;
         btCancel.Name = "btCancel";
         btCancel.UseVisualStyleBackColor = true;
         //
         // lbMessage
         //
         resources.ApplyResources(lbMessage, "lbMessage");
         lbMessage.Name = "lbMessage";
         //
         // cbDisplay
         //
         resources.ApplyResources(cbDisplay, "cbDisplay");
         cbDisplay.Name = "cbDisplay";
         cbDisplay.UseVisualStyleBackColor = true;
         //
         // ConfirmPowerOnDialog
         //
         AcceptButton = btOK;
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = btCancel;
         Controls.Add(cbDisplay);
         Controls.Add(lbMessage);
         Controls.Add(btCancel);
         Controls.Add(btOK);
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "ConfirmPowerOnDialog";
         ShowIcon = false;
         ShowInTaskbar = false;
         SizeGripStyle = SizeGripStyle.Hide;
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
