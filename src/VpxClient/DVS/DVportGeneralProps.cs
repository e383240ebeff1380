/*
 * User control that shows and edits a distributed port's name and description. Init loads both
 * boxes from a port config and clears the dirty flag; typing in either box sets it, and GetChanges
 * then copies the trimmed text into a port config spec. Calls are expected in that order, since
 * GetChanges relies on the flag Init resets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vim = Vmomi;
using Vmom = EvteTo.Vim;
using EvteTo.CustomControls;
using Vmodl = Vmomi;

namespace VpxClient.DVS
{
   /// <summary>
   /// Edits a distributed port's name and description. Changes are only written back once either
   /// box has been edited.
   /// </summary>
   public class DVportGeneralProps : System.Windows.Forms.UserControl, GeneralPropertyControl
   {
      /// <summary>
      /// Set by either TextChanged handler and cleared only by Init.
      /// </summary>
      private bool mIsConfigDirty;
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy mPGPolicy;

      public bool IsConfigDirty
      {
         get { return this.mIsConfigDirty; }
      }

      public Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy PGPolicy
      {
         set { this.mPGPolicy = value; }
      }

      public DVportGeneralProps()
      {
         this.InitializeComponent();
      }

      public void Init(Vmomi.Dvs.DistributedVirtualPort.ConfigInfo cfgInfo)
      {
         // The boxes are cleared before the dirty flag is reset, so this clearing does not count
         // as an edit.
         if (cfgInfo == null)
         {
            this.mNameTxt.Text = "";
            this.mDescTxt.Text = "";
         }

         mIsConfigDirty = false;

         if (cfgInfo != null)
         {
            // A null name or description is shown as an empty box.
            if (cfgInfo.Name != null)
            {
               this.mNameTxt.Text = cfgInfo.Name;
            }
            else
            {
               this.mNameTxt.Text = "";
            }

            if (cfgInfo.Description != null)
            {
               mDescTxt.Text = cfgInfo.Description;
            }
            else
            {
               this.mDescTxt.Text = "";

            }
         }

         // Assigning Text above raises TextChanged, which sets the flag again; this second reset
         // keeps the loaded values from counting as an edit.
         mIsConfigDirty = false;
      }

      /// <summary>
      /// Writes nothing unless an edit happened. Then both fields are written trimmed, even if only
      /// one changed. cfgSpec must be non-null in that case.
      /// </summary>
      public void GetChanges(Vmomi.Dvs.DistributedVirtualPort.ConfigSpec cfgSpec)
      {
         if (mIsConfigDirty)
         {
            // The flag is not cleared when text is edited back to its loaded value, so unchanged
            // text is still written. Trim turns " a " into "a".
            cfgSpec.Name = this.mNameTxt.Text.Trim();
            cfgSpec.Description = this.mDescTxt.Text.Trim();
         }
      }

      /// <summary>
      /// An uplink port's name cannot be edited here. The description stays editable.
      /// </summary>
      public void MarkAsUplink()
      {
         // Only the box is disabled; if the description is edited, GetChanges still writes the
         // name text.
         this.mNameTxt.Enabled = false;
      }

      public void ShowGeneralOrAdvancedPanel(bool showGeneral)
      {

      }

      private void mDescTxt_TextChanged(object sender, EventArgs e)
      {
         this.mIsConfigDirty = true;
      }

      /// <summary>
      /// Any text change counts, including one made by code other than Init.
      /// </summary>
      private void mNameTxt_TextChanged(object sender, EventArgs e)
      {
         this.mIsConfigDirty = true;
      }

      #region Designer Component
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mGeneralGroupBox;
      private System.Windows.Forms.RichTextBox mDescTxt;
      private System.Windows.Forms.Label mDescLabel;
      private EvteTo.CustomControls.ValidatingTextBox mNameTxt;
      private System.Windows.Forms.Label mNameLabel;

      /// <summary>
      /// components is never assigned in this InitializeComponent, so the null check skips it.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer setup; it attaches the two TextChanged handlers that drive the dirty flag.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVportGeneralProps));
         this.mGeneralGroupBox = new System.Windows.Forms.GroupBox();
         this.mDescTxt = new System.Windows.Forms.RichTextBox();
         this.mDescLabel = new System.Windows.Forms.Label();
         this.mNameTxt = new EvteTo.CustomControls.ValidatingTextBox();
         this.mNameLabel = new System.Windows.Forms.Label();
         this.mGeneralGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGeneralGroupBox
         // 
         this.mGeneralGroupBox.Controls.Add(this.mDescTxt);
         this.mGeneralGroupBox.Controls.Add(this.mDescLabel);
         this.mGeneralGroupBox.Controls.Add(this.mNameTxt);
         this.mGeneralGroupBox.Controls.Add(this.mNameLabel);
         resources.ApplyResources(this.mGeneralGroupBox, "mGeneralGroupBox");
         this.mGeneralGroupBox.Name = "mGeneralGroupBox";
         this.mGeneralGroupBox.TabStop = false;
         // 
         // mDescTxt
         // 
         this.mDescTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         resources.ApplyResources(this.mDescTxt, "mDescTxt");
         this.mDescTxt.Name = "mDescTxt";
         this.mDescTxt.TextChanged += new System.EventHandler(this.mDescTxt_TextChanged);
         // 
         // mDescLabel
         // 
         resources.ApplyResources(this.mDescLabel, "mDescLabel");
         this.mDescLabel.Name = "mDescLabel";
         // 
         // mNameTxt
         // 
         this.mNameTxt.FinalFormat = "";
         this.mNameTxt.InputFormat = "";
         resources.ApplyResources(this.mNameTxt, "mNameTxt");
         this.mNameTxt.Name = "mNameTxt";
         this.mNameTxt.TextChanged += new System.EventHandler(this.mNameTxt_TextChanged);
         // 
         // mNameLabel
         // 
         resources.ApplyResources(this.mNameLabel, "mNameLabel");
         this.mNameLabel.Name = "mNameLabel";
         // 
         // DVportGeneralProps
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGeneralGroupBox);
         this.Name = "DVportGeneralProps";
         this.mGeneralGroupBox.ResumeLayout(false);
         this.mGeneralGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion

   }
}
