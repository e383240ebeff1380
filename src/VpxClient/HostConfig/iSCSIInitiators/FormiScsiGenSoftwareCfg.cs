/*
 * Edits the name, alias and on/off state of one iSCSI initiator as a property page. Assigning
 * iSCSIHba copies the adapter's name and alias into the text boxes and picks the help topic; it
 * does not change any Enabled state. The InitiatorEnabled setter and the checkbox handler apply
 * the same rule: the name box follows the checkbox, and the alias box is editable only when the
 * adapter also reports that its alias can be set. The getters return trimmed text, and
 * ValidateForm rejects an empty name while an adapter is present.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   public class FormiScsiGenSoftwareCfg : VpxClient.HostConfig.FormPropertiesBase
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      private System.Windows.Forms.GroupBox mStatusGroup;
      private System.Windows.Forms.CheckBox mEnabled;
      private System.Windows.Forms.GroupBox mPropertiesGroup;
      private System.Windows.Forms.Label staticiScsiName;
      private System.Windows.Forms.Label staticiScsiAlias;
      private ValidatingTextBox miScsiName;
      private System.Windows.Forms.TextBox miScsiAlias;
      private EvteTo.CustomControls.PanelEx panelEx1;
      /// <summary>
      /// Adapter being edited; while it is null, InitiatorEnabled greys out every field and
      /// ValidateForm accepts anything.
      /// </summary>
      private Vmomi.Host.InternetScsiHba miScsiHba;

      public string iScsiName
      {
         get
         {
            // Trimmed here as well, because the lost-focus trim has not run if the box still has
            // focus.
            return miScsiName.Text.Trim();
         }
         set
         {
            miScsiName.Text = value;
         }
      }

      public string iScsiAlias
      {
         get
         {
            return miScsiAlias.Text.Trim();
         }
         set
         {
            miScsiAlias.Text = value;
         }
      }

      public bool InitiatorEnabled
      {
         get
         {
            return mEnabled.Checked;
         }
         set
         {
            // With no adapter the requested value is ignored and all fields are left unchecked and
            // disabled.
            if (null == miScsiHba)
            {
               mEnabled.Checked = false;
               miScsiName.Enabled = false;
               miScsiAlias.Enabled = false;
               return;
            }

            bool headerValue;

            // A null CanBeDisabled counts as true; when it is false the checkbox is locked on, so
            // setting false still yields Checked = true and an editable name box.
            if (miScsiHba.CanBeDisabled ?? true)
            {
               mEnabled.Enabled = true;
               headerValue = value;
            }
            else
            {
               mEnabled.Enabled = false;
               headerValue = true;
            }

            // CheckedChanged fires only when Checked actually changes, so the Enabled states are
            // also set directly below.
            mEnabled.Checked = headerValue;

            miScsiName.Enabled = headerValue;
            miScsiAlias.Enabled = headerValue && IsISCSIAliasSettable();
         }
      }

      /// <summary>
      /// Gives true only when an adapter exists and its NameAliasSettable flag is present and true;
      /// a missing flag gives false.
      /// </summary>
      private bool IsISCSIAliasSettable()
      {
         if (null != miScsiHba && null != miScsiHba.IpCapabilities.NameAliasSettable)
         {
            return (bool)miScsiHba.IpCapabilities.NameAliasSettable;
         }
         return false;
      }

      /// <summary>
      /// Load the adapter's current name and alias into the boxes.
      /// </summary>
      public Vmomi.Host.InternetScsiHba iSCSIHba
      {
         set
         {
            miScsiHba = value;
            InitializeForm();
         }
      }

      public FormiScsiGenSoftwareCfg()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         miScsiName.LostFocus += new System.EventHandler(this.TextScsiField_LostFocus);
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      private void InitializeForm()
      {
         if (null != miScsiHba)
         {
            miScsiAlias.Text = miScsiHba.IScsiAlias;

            miScsiName.Text = miScsiHba.IScsiName;

            // The help topic depends on whether the adapter requires port binding.
            if (VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingRequired(miScsiHba))
            {
               mHelpID = "IDH_ISCSI_OFFLDGENCFG";
            }
            else
            {
               mHelpID = "IDH_ISCSI_SWGENCFG";
            }
         }
      }

      /// <summary>
      /// Only the name is checked, after trimming; an empty alias is accepted. On failure the error
      /// is shown and focus moves to the name box.
      /// </summary>
      protected override bool ValidateForm()
      {
         if (null != miScsiHba)
         {
            if (miScsiName.Text.Trim().Length == 0)
            {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("HostConfig.iSCSIInitiators.SpecifyName"));
               miScsiName.Focus();
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormiScsiGenSoftwareCfg));
         this.mStatusGroup = new System.Windows.Forms.GroupBox();
         this.mEnabled = new System.Windows.Forms.CheckBox();
         this.mPropertiesGroup = new System.Windows.Forms.GroupBox();
         this.miScsiAlias = new System.Windows.Forms.TextBox();
         this.miScsiName = new EvteTo.CustomControls.ValidatingTextBox();
         this.staticiScsiAlias = new System.Windows.Forms.Label();
         this.staticiScsiName = new System.Windows.Forms.Label();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mStatusGroup.SuspendLayout();
         this.mPropertiesGroup.SuspendLayout();
         this.panelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mStatusGroup
         // 
         resources.ApplyResources(this.mStatusGroup, "mStatusGroup");
         this.mStatusGroup.Controls.Add(this.mEnabled);
         this.mStatusGroup.Name = "mStatusGroup";
         this.mStatusGroup.TabStop = false;
         // 
         // mEnabled
         // 
         resources.ApplyResources(this.mEnabled, "mEnabled");
         this.mEnabled.Name = "mEnabled";
         this.mEnabled.CheckedChanged += new System.EventHandler(this.mEnabled_CheckedChanged);
         // 
         // mPropertiesGroup
         // 
         resources.ApplyResources(this.mPropertiesGroup, "mPropertiesGroup");
         this.mPropertiesGroup.Controls.Add(this.miScsiAlias);
         this.mPropertiesGroup.Controls.Add(this.miScsiName);
         this.mPropertiesGroup.Controls.Add(this.staticiScsiAlias);
         this.mPropertiesGroup.Controls.Add(this.staticiScsiName);
         this.mPropertiesGroup.Name = "mPropertiesGroup";
         this.mPropertiesGroup.TabStop = false;
         // 
         // miScsiAlias
         // 
         resources.ApplyResources(this.miScsiAlias, "miScsiAlias");
         this.miScsiAlias.Name = "miScsiAlias";
         // 
         // miScsiName
         // 
         resources.ApplyResources(this.miScsiName, "miScsiName");
         this.miScsiName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
         this.miScsiName.FinalFormat = "";
         this.miScsiName.InputFormat = "[A-Za-z0-9_\\u0080-\\uFFFF\\.\\-\\:]$";
         this.miScsiName.Name = "miScsiName";
         // 
         // staticiScsiAlias
         // 
         resources.ApplyResources(this.staticiScsiAlias, "staticiScsiAlias");
         this.staticiScsiAlias.Name = "staticiScsiAlias";
         // 
         // staticiScsiName
         // 
         resources.ApplyResources(this.staticiScsiName, "staticiScsiName");
         this.staticiScsiName.Name = "staticiScsiName";
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.mStatusGroup);
         this.panelEx1.Controls.Add(this.mPropertiesGroup);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // FormiScsiGenSoftwareCfg
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelEx1);
         this.Name = "FormiScsiGenSoftwareCfg";
         this.Controls.SetChildIndex(this.panelEx1, 0);
         this.mStatusGroup.ResumeLayout(false);
         this.mPropertiesGroup.ResumeLayout(false);
         this.mPropertiesGroup.PerformLayout();
         this.panelEx1.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

      private void TextScsiField_LostFocus(System.Object sender, EventArgs e)
      {
         // Leaves the text unchanged when the sender is not a TextBox.
         TextBox t = sender as TextBox;

         if (null != t)
         {
            t.Text = t.Text.Trim();
         }
      }

      private void mEnabled_CheckedChanged(System.Object sender, EventArgs e)
      {
         // Same rule as the InitiatorEnabled setter; with no adapter the fields stay disabled.
         if (null != miScsiHba)
         {
            bool enabled = mEnabled.Checked;

            miScsiName.Enabled = enabled;
            miScsiAlias.Enabled = enabled && IsISCSIAliasSettable();
         }
      }
   }
}
