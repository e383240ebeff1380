/*
 * Shows a dialog with one check box that turns background snapshots on or off for a host. The
 * constructor that takes a host and its flags sets the box from the current flag value. When
 * changes are applied, the flag is written back and sent to the host, and any error is shown to
 * the user.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   public class FormSnapshot : FormPropertiesBase
   {
      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSnapshot));
         this.mBackgroundSnapshotChkBox = new System.Windows.Forms.CheckBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBackgroundSnapshotChkBox
         // 
         resources.ApplyResources(this.mBackgroundSnapshotChkBox, "mBackgroundSnapshotChkBox");
         this.mBackgroundSnapshotChkBox.Name = "mBackgroundSnapshotChkBox";
         this.mBackgroundSnapshotChkBox.UseVisualStyleBackColor = true;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.mBackgroundSnapshotChkBox);
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // FormSnapshot
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.groupBox1);
         this.Name = "FormSnapshot";
         this.Controls.SetChildIndex(this.groupBox1, 0);
         this.groupBox1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      public FormSnapshot()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }
      public FormSnapshot(Vmomi.HostSystem host, Vmomi.Host.FlagInfo flags)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         mHost = host;
         mFlags = flags;
         // Reads the value of BackgroundSnapshotsEnabled, so the flag must hold a value when the
         // form is built.
         mBackgroundSnapshotChkBox.Checked = mFlags.BackgroundSnapshotsEnabled.Value;

      }


      protected override void ApplyChanges()
      {
         try
         {
            // The flags object is changed in place before the host is updated.
            mFlags.BackgroundSnapshotsEnabled = mBackgroundSnapshotChkBox.Checked;
            mHost.UpdateFlags( mFlags );
         }
         catch( Exception e)
         {
            // An update failure is shown to the user, and base.ApplyChanges still runs afterwards.
            Dialogs.ShowException(e);
         }
         base.ApplyChanges();
      }

      protected override void DetermineHelpID()
      {
         // Help ID for this dialog.
         mHelpID = "IDH_SNAPSHOT_NEW";

      }
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private Vmomi.HostSystem mHost = null;
      private Vmomi.Host.FlagInfo mFlags;
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.CheckBox mBackgroundSnapshotChkBox;
      private System.Windows.Forms.GroupBox groupBox1;
   }
}
