/*
 * A modal dialog that lets the user choose virtual machines for a DRS rule from a checked list.
 * AttachVirtualMachineList must be called before the form is shown, because OnLoad adds each
 * VirtualMachineItem with its Marked flag as the check state. The All and None buttons check or
 * clear every row. OK checks the number of checked rows against MaximumCheckedCount and
 * MinimumCheckedCount; only when both pass does it write each row's state back to its item's
 * Marked and close with DialogResult.OK. Cancel closes without touching Marked.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;


namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
	/// <summary>
	/// Summary description for ClusterDrsRuleAddVmForm.
	/// </summary>
	internal class ClusterDrsRuleAddVmForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button mButtonOK;
		private System.Windows.Forms.Button mButtonCancel;
		public System.Windows.Forms.CheckedListBox mListBoxDrsMachines;
		private System.Windows.Forms.Button mBtnAll;
		private System.Windows.Forms.Button mBtnNone;
		private System.Windows.Forms.GroupBox staticVMList;


		private ArrayList mVirtualMachineList = new ArrayList();
		//-1 or 0 means no minimumCheckCount
		private int mMinimumCheckedCount = -1;
		//-1 or 0 means no maximumCheckCount
		private int mMaximumCheckedCount = -1;

		/// <summary>
		/// The minimum check count. Enforced when ButtonOK is clicked.
		/// 0 and -1 mean no minimum check count.
		/// </summary>
		public int MinimumCheckedCount
		{
			get
			{
				return mMinimumCheckedCount;
			}
			set
			{
				mMinimumCheckedCount = value;
			}
		}

		/// <summary>
		/// The maximum check count. Enforced when ButtonOK is clicked.
		/// 0 and -1 mean no maximum check count.
		/// </summary>
		public int MaximumCheckedCount
		{
			get
			{
				return mMaximumCheckedCount;
			}
			set
			{
				mMaximumCheckedCount = value;
			}
		}

		// <summary>
		// Required designer variable.
		// </summary>
		private System.ComponentModel.Container components = null;

		public ClusterDrsRuleAddVmForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			DialogsDisplayParams.SetDialogDisplayParams(this);			
		}

		/// <summary>
		/// Initializes the virtual machine list.
		/// </summary>
		/// <param name="virtualMachineList">Current state of virtual machines.</param>
		public void AttachVirtualMachineList(ICollection virtualMachineList)
		{
			// A shallow copy: later changes to the caller's collection do not reach the dialog,
			// but the items are shared, so Marked changes made on OK are visible to the caller.
			// Calling this after the form has loaded does not refresh the list.
			mVirtualMachineList = new ArrayList(virtualMachineList);
		}

		#region Form overrides
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			PopulateListBoxMachines();
		}
		#endregion

		/// <summary>
		/// Populates the list of virtual machines in the form.
		/// </summary>
		private void PopulateListBoxMachines()
		{
			bool marked;
			foreach (VirtualMachineItem virtualMachineItem in mVirtualMachineList)
			{
				marked = virtualMachineItem.Marked;
				// The row text comes from the item's ToString, and the row keeps a reference to
				// the item itself, which ApplyCheckBoxes relies on.
				mListBoxDrsMachines.Items.Add(virtualMachineItem, marked);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClusterDrsRuleAddVmForm));
			this.mButtonOK = new System.Windows.Forms.Button();
			this.mButtonCancel = new System.Windows.Forms.Button();
			this.mListBoxDrsMachines = new System.Windows.Forms.CheckedListBox();
			this.staticVMList = new System.Windows.Forms.GroupBox();
			this.mBtnNone = new System.Windows.Forms.Button();
			this.mBtnAll = new System.Windows.Forms.Button();
			this.staticVMList.SuspendLayout();
			this.SuspendLayout();
			// 
			// mButtonOK
			// 
			this.mButtonOK.AccessibleDescription = resources.GetString("mButtonOK.AccessibleDescription");
			this.mButtonOK.AccessibleName = resources.GetString("mButtonOK.AccessibleName");
			this.mButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonOK.Anchor")));
			this.mButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonOK.BackgroundImage")));
			this.mButtonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonOK.Dock")));
			this.mButtonOK.Enabled = ((bool)(resources.GetObject("mButtonOK.Enabled")));
			this.mButtonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonOK.FlatStyle")));
			this.mButtonOK.Font = ((System.Drawing.Font)(resources.GetObject("mButtonOK.Font")));
			this.mButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("mButtonOK.Image")));
			this.mButtonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.ImageAlign")));
			this.mButtonOK.ImageIndex = ((int)(resources.GetObject("mButtonOK.ImageIndex")));
			this.mButtonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonOK.ImeMode")));
			this.mButtonOK.Location = ((System.Drawing.Point)(resources.GetObject("mButtonOK.Location")));
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonOK.RightToLeft")));
			this.mButtonOK.Size = ((System.Drawing.Size)(resources.GetObject("mButtonOK.Size")));
			this.mButtonOK.TabIndex = ((int)(resources.GetObject("mButtonOK.TabIndex")));
			this.mButtonOK.Text = resources.GetString("mButtonOK.Text");
			this.mButtonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.TextAlign")));
			this.mButtonOK.Visible = ((bool)(resources.GetObject("mButtonOK.Visible")));
			this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.AccessibleDescription = resources.GetString("mButtonCancel.AccessibleDescription");
			this.mButtonCancel.AccessibleName = resources.GetString("mButtonCancel.AccessibleName");
			this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonCancel.Anchor")));
			this.mButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.BackgroundImage")));
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonCancel.Dock")));
			this.mButtonCancel.Enabled = ((bool)(resources.GetObject("mButtonCancel.Enabled")));
			this.mButtonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonCancel.FlatStyle")));
			this.mButtonCancel.Font = ((System.Drawing.Font)(resources.GetObject("mButtonCancel.Font")));
			this.mButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.Image")));
			this.mButtonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.ImageAlign")));
			this.mButtonCancel.ImageIndex = ((int)(resources.GetObject("mButtonCancel.ImageIndex")));
			this.mButtonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonCancel.ImeMode")));
			this.mButtonCancel.Location = ((System.Drawing.Point)(resources.GetObject("mButtonCancel.Location")));
			this.mButtonCancel.Name = "mButtonCancel";
			this.mButtonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonCancel.RightToLeft")));
			this.mButtonCancel.Size = ((System.Drawing.Size)(resources.GetObject("mButtonCancel.Size")));
			this.mButtonCancel.TabIndex = ((int)(resources.GetObject("mButtonCancel.TabIndex")));
			this.mButtonCancel.Text = resources.GetString("mButtonCancel.Text");
			this.mButtonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.TextAlign")));
			this.mButtonCancel.Visible = ((bool)(resources.GetObject("mButtonCancel.Visible")));
			// 
			// mListBoxDrsMachines
			// 
			this.mListBoxDrsMachines.AccessibleDescription = resources.GetString("mListBoxDrsMachines.AccessibleDescription");
			this.mListBoxDrsMachines.AccessibleName = resources.GetString("mListBoxDrsMachines.AccessibleName");
			this.mListBoxDrsMachines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListBoxDrsMachines.Anchor")));
			this.mListBoxDrsMachines.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListBoxDrsMachines.BackgroundImage")));
			this.mListBoxDrsMachines.CheckOnClick = true;
			this.mListBoxDrsMachines.ColumnWidth = ((int)(resources.GetObject("mListBoxDrsMachines.ColumnWidth")));
			this.mListBoxDrsMachines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListBoxDrsMachines.Dock")));
			this.mListBoxDrsMachines.Enabled = ((bool)(resources.GetObject("mListBoxDrsMachines.Enabled")));
			this.mListBoxDrsMachines.Font = ((System.Drawing.Font)(resources.GetObject("mListBoxDrsMachines.Font")));
			this.mListBoxDrsMachines.HorizontalExtent = ((int)(resources.GetObject("mListBoxDrsMachines.HorizontalExtent")));
			this.mListBoxDrsMachines.HorizontalScrollbar = ((bool)(resources.GetObject("mListBoxDrsMachines.HorizontalScrollbar")));
			this.mListBoxDrsMachines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListBoxDrsMachines.ImeMode")));
			this.mListBoxDrsMachines.IntegralHeight = ((bool)(resources.GetObject("mListBoxDrsMachines.IntegralHeight")));
			this.mListBoxDrsMachines.Location = ((System.Drawing.Point)(resources.GetObject("mListBoxDrsMachines.Location")));
			this.mListBoxDrsMachines.MultiColumn = false;
			this.mListBoxDrsMachines.HorizontalScrollbar = true ;
			this.mListBoxDrsMachines.Name = "mListBoxDrsMachines";
			this.mListBoxDrsMachines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListBoxDrsMachines.RightToLeft")));
			this.mListBoxDrsMachines.ScrollAlwaysVisible = ((bool)(resources.GetObject("mListBoxDrsMachines.ScrollAlwaysVisible")));
			this.mListBoxDrsMachines.Size = ((System.Drawing.Size)(resources.GetObject("mListBoxDrsMachines.Size")));
			this.mListBoxDrsMachines.TabIndex = ((int)(resources.GetObject("mListBoxDrsMachines.TabIndex")));
			this.mListBoxDrsMachines.Visible = ((bool)(resources.GetObject("mListBoxDrsMachines.Visible")));
			// 
			// staticVMList
			// 
			this.staticVMList.AccessibleDescription = resources.GetString("staticVMList.AccessibleDescription");
			this.staticVMList.AccessibleName = resources.GetString("staticVMList.AccessibleName");
			this.staticVMList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticVMList.Anchor")));
			this.staticVMList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticVMList.BackgroundImage")));
			this.staticVMList.Controls.Add(this.mBtnNone);
			this.staticVMList.Controls.Add(this.mBtnAll);
			this.staticVMList.Controls.Add(this.mListBoxDrsMachines);
			this.staticVMList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticVMList.Dock")));
			this.staticVMList.Enabled = ((bool)(resources.GetObject("staticVMList.Enabled")));
			this.staticVMList.Font = ((System.Drawing.Font)(resources.GetObject("staticVMList.Font")));
			this.staticVMList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticVMList.ImeMode")));
			this.staticVMList.Location = ((System.Drawing.Point)(resources.GetObject("staticVMList.Location")));
			this.staticVMList.Name = "staticVMList";
			this.staticVMList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticVMList.RightToLeft")));
			this.staticVMList.Size = ((System.Drawing.Size)(resources.GetObject("staticVMList.Size")));
			this.staticVMList.TabIndex = ((int)(resources.GetObject("staticVMList.TabIndex")));
			this.staticVMList.TabStop = false;
			this.staticVMList.Text = resources.GetString("staticVMList.Text");
			this.staticVMList.Visible = ((bool)(resources.GetObject("staticVMList.Visible")));
			// 
			// mBtnNone
			// 
			this.mBtnNone.AccessibleDescription = resources.GetString("mBtnNone.AccessibleDescription");
			this.mBtnNone.AccessibleName = resources.GetString("mBtnNone.AccessibleName");
			this.mBtnNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBtnNone.Anchor")));
			this.mBtnNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBtnNone.BackgroundImage")));
			this.mBtnNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBtnNone.Dock")));
			this.mBtnNone.Enabled = ((bool)(resources.GetObject("mBtnNone.Enabled")));
			this.mBtnNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mBtnNone.FlatStyle")));
			this.mBtnNone.Font = ((System.Drawing.Font)(resources.GetObject("mBtnNone.Font")));
			this.mBtnNone.Image = ((System.Drawing.Image)(resources.GetObject("mBtnNone.Image")));
			this.mBtnNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mBtnNone.ImageAlign")));
			this.mBtnNone.ImageIndex = ((int)(resources.GetObject("mBtnNone.ImageIndex")));
			this.mBtnNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBtnNone.ImeMode")));
			this.mBtnNone.Location = ((System.Drawing.Point)(resources.GetObject("mBtnNone.Location")));
			this.mBtnNone.Name = "mBtnNone";
			this.mBtnNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBtnNone.RightToLeft")));
			this.mBtnNone.Size = ((System.Drawing.Size)(resources.GetObject("mBtnNone.Size")));
			this.mBtnNone.TabIndex = ((int)(resources.GetObject("mBtnNone.TabIndex")));
			this.mBtnNone.Text = resources.GetString("mBtnNone.Text");
			this.mBtnNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mBtnNone.TextAlign")));
			this.mBtnNone.Visible = ((bool)(resources.GetObject("mBtnNone.Visible")));
			this.mBtnNone.Click += new System.EventHandler(this.mBtnNone_Click);
			// 
			// mBtnAll
			// 
			this.mBtnAll.AccessibleDescription = resources.GetString("mBtnAll.AccessibleDescription");
			this.mBtnAll.AccessibleName = resources.GetString("mBtnAll.AccessibleName");
			this.mBtnAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBtnAll.Anchor")));
			this.mBtnAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBtnAll.BackgroundImage")));
			this.mBtnAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBtnAll.Dock")));
			this.mBtnAll.Enabled = ((bool)(resources.GetObject("mBtnAll.Enabled")));
			this.mBtnAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mBtnAll.FlatStyle")));
			this.mBtnAll.Font = ((System.Drawing.Font)(resources.GetObject("mBtnAll.Font")));
			this.mBtnAll.Image = ((System.Drawing.Image)(resources.GetObject("mBtnAll.Image")));
			this.mBtnAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mBtnAll.ImageAlign")));
			this.mBtnAll.ImageIndex = ((int)(resources.GetObject("mBtnAll.ImageIndex")));
			this.mBtnAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBtnAll.ImeMode")));
			this.mBtnAll.Location = ((System.Drawing.Point)(resources.GetObject("mBtnAll.Location")));
			this.mBtnAll.Name = "mBtnAll";
			this.mBtnAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBtnAll.RightToLeft")));
			this.mBtnAll.Size = ((System.Drawing.Size)(resources.GetObject("mBtnAll.Size")));
			this.mBtnAll.TabIndex = ((int)(resources.GetObject("mBtnAll.TabIndex")));
			this.mBtnAll.Text = resources.GetString("mBtnAll.Text");
			this.mBtnAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mBtnAll.TextAlign")));
			this.mBtnAll.Visible = ((bool)(resources.GetObject("mBtnAll.Visible")));
			this.mBtnAll.Click += new System.EventHandler(this.mBtnAll_Click);
			// 
			// ClusterDrsRuleAddVmForm
			// 
			this.AcceptButton = this.mButtonOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.mButtonCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.staticVMList);
			this.Controls.Add(this.mButtonCancel);
			this.Controls.Add(this.mButtonOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ClusterDrsRuleAddVmForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.staticVMList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void mBtnAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < mListBoxDrsMachines.Items.Count; i++)
			{
				mListBoxDrsMachines.SetItemChecked(i, true);
			}
		}

		private void mBtnNone_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < mListBoxDrsMachines.Items.Count; i++)
			{
				mListBoxDrsMachines.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Applies check boxes to virtual machines chosen.
		/// Enforces maximum and minimum chocked count.
		/// </summary>
		private void mButtonOK_Click(object sender, EventArgs e)
		{
			int checkedCount = mListBoxDrsMachines.CheckedItems.Count;
			// Example: with a maximum of 2 and 3 rows checked, the error is shown; a maximum of 0
			// or -1 skips this test.
			if (mMaximumCheckedCount > 0 && 
				checkedCount > mMaximumCheckedCount)
			{
				string message = string.Format(Resource.GetString(
								"Rules.ClusterDrsRuleAddVmForm.MoreThenVM"), 
								mMaximumCheckedCount);
				Dialogs.ShowError(message,Text);
				// Returning leaves DialogResult unset, so the form stays open and no Marked flag
				// changes.
				return;
			}
			// A minimum of 0 never fails because the count cannot be negative; with a minimum of 2
			// and 1 row checked, the error is shown.
			if (mMinimumCheckedCount >= 0 && 
				checkedCount < mMinimumCheckedCount)
			{
				string message = string.Format(Resource.GetString(
												"Rules.ClusterDrsRuleAddVmForm.AtLeastVM"),
												mMinimumCheckedCount);
				Dialogs.ShowError(message,Text);
				return;
			}
			ApplyCheckBoxes();
			// Setting DialogResult on a modal form closes it; pressing Enter also lands here,
			// since this button is the AcceptButton.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// iterates all the check boxes, clears the ones unchecked.
		/// </summary>
		private void ApplyCheckBoxes()
		{
			bool newCheckBoxChecked;
			// Row i holds the i-th item of the attached list, so states are written back in list
			// order.
			int virtualMachineListCount = mListBoxDrsMachines.Items.Count;
			for (int i = 0; i < virtualMachineListCount; i++)
			{
				newCheckBoxChecked = mListBoxDrsMachines.GetItemChecked(i);
				VirtualMachineItem virtualMachineItem = mListBoxDrsMachines.Items[i] as VirtualMachineItem;
				if (virtualMachineItem != null)
				{
					virtualMachineItem.Marked = newCheckBoxChecked;
				}
				else
				{
					VpxDebug.Assert(false, "Wrong type of item?");
				}

			}
		}
	}
}
