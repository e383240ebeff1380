/*
 * Modal dialog for choosing one resource pool name from a drop-down list. The OK button is enabled
 * only while an item is selected. After the dialog closes, the caller reads SelectedResourcePool,
 * which is empty when nothing is selected. OK and Cancel close the dialog with the matching
 * DialogResult, and Help opens a help topic.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.DVS.ResourceManagement
{
   public class FormSelectResPool : Form
   {
      private System.ComponentModel.IContainer components = null;
      private Label mLabelAssociateNRPInfo;
      private ComboBox mComboBoxNRP;
      private Label mLabelNRP;
      private Button mButtonHelp;
      private Button mButtonOK;
      private Button mButtonCancel;

      /// <summary>
      /// The name of the resource pool selected by the use
      /// </summary>
      public string SelectedResourcePool {
         get {
            return mComboBoxNRP.SelectedItem == null ? string.Empty : mComboBoxNRP.SelectedItem.ToString();
         }
      }

      /// <summary>
      /// Private, so the dialog can only be built through the constructor that supplies the pool
      /// list; display parameters are set before the designer controls are created.
      /// </summary>
      private FormSelectResPool() {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
      }

      /// <summary>
      /// Constructs a dialog that allows to select a resource pool
      /// </summary>
      /// <param name="resourcePools">Collection of resource pools to choose from</param>
      /// <param name="itemToSelect">Item that has to be selected in the combobox</param>
      public FormSelectResPool(StringCollection resourcePools, string itemToSelect) : this()
      {
         VpxDebug.Assert(null != resourcePools);
         try
         {
            mComboBoxNRP.BeginUpdate();
            foreach (string resourcePool in resourcePools)
            {
               mComboBoxNRP.Items.Add(resourcePool);
            }
            Helper.ShrinkwrapDropdown(mComboBoxNRP);
            if (mComboBoxNRP.Items.Count > 0)
            {
               // Items are added in collection order, so an index into resourcePools is also an
               // index into the combo box. Example: pools ["A","B"] with itemToSelect "C" gives
               // IndexOf -1, which is raised to 0, so "A" is selected.
               int selectedIndex = Math.Max(resourcePools.IndexOf(itemToSelect), 0);
               mComboBoxNRP.SelectedIndex = selectedIndex;
            }
         }
         finally
         {
            mComboBoxNRP.EndUpdate();
            // Setting SelectedIndex already updates OK through the change event, but an empty list
            // raises no event, so this call keeps OK disabled in that case.
            UpdateOKButtonState();
         }
      }

      private void UpdateOKButtonState() {
         mButtonOK.Enabled = (null != mComboBoxNRP.SelectedItem);
      }

      private void mComboBoxNRP_SelectedIndexChanged(object sender, EventArgs e) {
         UpdateOKButtonState();
      }

      private void mButtonHelp_Click(object sender, EventArgs e) {
         VmHelp.ShowHTMLHelp("IDH_VDSRESOURCE_PORTGROUP");
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(FormSelectResPool));
         this.mLabelAssociateNRPInfo = new System.Windows.Forms.Label();
         this.mComboBoxNRP = new System.Windows.Forms.ComboBox();
         this.mLabelNRP = new System.Windows.Forms.Label();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // mLabelAssociateNRPInfo
         // 
         resources.ApplyResources(this.mLabelAssociateNRPInfo, "mLabelAssociateNRPInfo");
         this.mLabelAssociateNRPInfo.MaximumSize = new System.Drawing.Size(375, 0);
         this.mLabelAssociateNRPInfo.Name = "mLabelAssociateNRPInfo";
         // 
         // mComboBoxNRP
         // 
         this.mComboBoxNRP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxNRP.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxNRP, "mComboBoxNRP");
         this.mComboBoxNRP.Name = "mComboBoxNRP";
         this.mComboBoxNRP.SelectedIndexChanged += new System.EventHandler(this.mComboBoxNRP_SelectedIndexChanged);
         // 
         // mLabelNRP
         // 
         resources.ApplyResources(this.mLabelNRP, "mLabelNRP");
         this.mLabelNRP.Name = "mLabelNRP";
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // FormSelectResPool
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mLabelNRP);
         this.Controls.Add(this.mComboBoxNRP);
         this.Controls.Add(this.mLabelAssociateNRPInfo);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormSelectResPool";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
