/*
 * A dialog for picking the virtual machines in a DRS rule. The caller passes an FT editor,
 * attaches a list of VirtualMachineItem, and may set minimum and maximum checked counts. On load,
 * each item is listed and pre-checked from its Marked flag, except FT secondary VMs. OK checks the
 * number of checked rows against the limits and, when it passes, writes each check state back to
 * Marked and closes with OK. Checking a primary FT VM shows an information message.
 */
using VpxClient.Common.Localization;
using VpxClient.Common;

using System;
using System.Collections;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
	internal class ClusterDrsRuleAddVmForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These are copied from AttachVirtualMachineList; the items themselves are shared with the
        /// caller, so changes to Marked reach the caller.
        /// </summary>
        private ArrayList mVirtualMachineList = new ArrayList();
        /// <summary>
        /// The value -1 means no limit. For the maximum, 0 also means no limit, because OK tests
        /// only values greater than 0.
        /// </summary>
        private int mMinimumCheckedCount	= -1;	// Unlimited
        private int mMaximumCheckedCount	= -1;	// Unlimited
		private System.Windows.Forms.Button mButtonOK;
		private System.Windows.Forms.Button mButtonCancel;
		public System.Windows.Forms.CheckedListBox mListBoxDrsMachines;
		private System.Windows.Forms.Button mBtnAll;
		private System.Windows.Forms.Button mBtnNone;
		private System.Windows.Forms.GroupBox staticVMList;
        private DAS.IVmFaultToleranceEditor mFtEditor = null; // FT editor
        public int MinimumCheckedCount
        {
            set { mMinimumCheckedCount = value; }
            get { return mMinimumCheckedCount; }
        }
        public int MaximumCheckedCount
        {
            set { mMaximumCheckedCount = value; }
            get { return mMaximumCheckedCount; }
        }

        /// <summary>
        /// ftEditor may be null; in that case no VM is filtered out or flagged.
        /// </summary>
        public ClusterDrsRuleAddVmForm(DAS.IVmFaultToleranceEditor ftEditor)
        {
			InitializeComponent();

            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

            mFtEditor = ftEditor;
        }

        /// <param name="virtualMachineList">
        /// list of VirtualMachineItem (must be sorted by the name)
        /// </param>
        public void AttachVirtualMachineList(ICollection virtualMachineList)
        {
            // This must be called before the form loads, because OnLoad builds the list from this
            // copy.
            mVirtualMachineList = new ArrayList(virtualMachineList);

            Vmomi.VirtualMachineArray newList = new Vmomi.VirtualMachineArray();
            foreach (VirtualMachineItem item in mVirtualMachineList)
            {
                newList.Append(item.DrsMachine.GetVirtualMachine());
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            PopulateListBoxMachines();
        }

        /// <summary>
        /// FT secondaries are left out, and the list box sorts the rest.
        /// </summary>
        private void PopulateListBoxMachines()
        {
            bool marked;
            foreach (VirtualMachineItem item in mVirtualMachineList)
            {
                marked = item.Marked;

                if ((mFtEditor == null) || (!mFtEditor.IsSecondaryVm(item.DrsMachine.GetVirtualMachine())))
                {
                    mListBoxDrsMachines.Items.Add(item, marked);
                }
            }
        }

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

        #region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsRuleAddVmForm));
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
			resources.ApplyResources(this.mButtonOK, "mButtonOK");
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
			// 
			// mButtonCancel
			// 
			resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonCancel.Name = "mButtonCancel";
			// 
			// mListBoxDrsMachines
			// 
			resources.ApplyResources(this.mListBoxDrsMachines, "mListBoxDrsMachines");
			this.mListBoxDrsMachines.CheckOnClick = true;
			this.mListBoxDrsMachines.Name = "mListBoxDrsMachines";
			this.mListBoxDrsMachines.Sorted = true;
			this.mListBoxDrsMachines.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.mListBoxDrsMachines_ItemCheck);
			// 
			// staticVMList
			// 
			resources.ApplyResources(this.staticVMList, "staticVMList");
			this.staticVMList.Controls.Add(this.mBtnNone);
			this.staticVMList.Controls.Add(this.mBtnAll);
			this.staticVMList.Controls.Add(this.mListBoxDrsMachines);
			this.staticVMList.Name = "staticVMList";
			this.staticVMList.TabStop = false;
			// 
			// mBtnNone
			// 
			resources.ApplyResources(this.mBtnNone, "mBtnNone");
			this.mBtnNone.Name = "mBtnNone";
			this.mBtnNone.Click += new System.EventHandler(this.mBtnNone_Click);
			// 
			// mBtnAll
			// 
			resources.ApplyResources(this.mBtnAll, "mBtnAll");
			this.mBtnAll.Name = "mBtnAll";
			this.mBtnAll.Click += new System.EventHandler(this.mBtnAll_Click);
			// 
			// ClusterDrsRuleAddVmForm
			// 
			this.AcceptButton = this.mButtonOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.mButtonCancel;
			this.Controls.Add(this.staticVMList);
			this.Controls.Add(this.mButtonCancel);
			this.Controls.Add(this.mButtonOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClusterDrsRuleAddVmForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.staticVMList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        private void mBtnAll_Click(object sender, System.EventArgs e)
        {
            // SetItemChecked raises ItemCheck, so checking all rows shows the primary FT message
            // once for each primary VM.
            for (int n = 0; n < mListBoxDrsMachines.Items.Count; n++)
            {
                mListBoxDrsMachines.SetItemChecked(n, true);
            }
        }

        private void mBtnNone_Click(object sender, System.EventArgs e)
        {
            for (int n = 0; n < mListBoxDrsMachines.Items.Count; n++)
            {
                mListBoxDrsMachines.SetItemChecked(n, false);
            }
        }

        /// <summary>
        /// For example, with a maximum of 2 and 3 rows checked, or a minimum of 2 and 1 checked, an
        /// error is shown and DialogResult stays unset, so the dialog remains open.
        /// </summary>
        private void mButtonOK_Click(object sender, System.EventArgs e)
        {
            int checkedCount = mListBoxDrsMachines.CheckedItems.Count;
            if (0 < mMaximumCheckedCount && mMaximumCheckedCount < checkedCount)
            {
                //Limit the maximum of VM in the rule
                string errMsg = string.Format(Resource.GetString("Rules.ClusterDrsRuleAddVmForm.MoreThenVM"),this.mMaximumCheckedCount); 
                VpxClientCommon.Util.Dialogs.ShowError(errMsg, this.Text);
            }
            else if (mMinimumCheckedCount >= 0 && mMinimumCheckedCount > checkedCount)
            {
            //Limit the minimum of the VM in the rule
                string errMsg = string.Format(Resource.GetString("Rules.ClusterDrsRuleAddVmForm.AtLeastVM"), this.mMinimumCheckedCount);
                VpxClientCommon.Util.Dialogs.ShowError(errMsg, this.Text);
            }
            else
            {
                ApplyCheckBoxes();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Items not shown in the list, such as FT secondaries, keep their Marked value.
        /// </summary>
        private void ApplyCheckBoxes()
        {
            int cnt = mListBoxDrsMachines.Items.Count;

            for (int n = 0; n < cnt; n++)
            {
                bool check = mListBoxDrsMachines.GetItemChecked(n);

                VirtualMachineItem item = mListBoxDrsMachines.Items[n] as VirtualMachineItem;
                if (item != null)
                {
                    item.Marked = check;
                }
                else
                {
                    VpxDebug.Assert(false, "Wrong type of item?");
                }
            }
        }

        // Inform the user when a primary FT VM is checked
        private void mListBoxDrsMachines_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so NewValue is the state that is about to
            // be applied.
            if (e.NewValue == System.Windows.Forms.CheckState.Checked)
            {
                VirtualMachineItem item = mListBoxDrsMachines.Items[e.Index] as VirtualMachineItem;
                if (mFtEditor != null && mFtEditor.IsPrimaryVm(item.DrsMachine.GetVirtualMachine()))
                {
                    VpxClientCommon.Util.Dialogs.ShowInfo(Resource.GetString("Rules.ClusterDrsRuleAddVmForm.PrimaryVmRuleText"),
                                               Resource.GetString("Rules.ClusterDrsRuleAddVmForm.PrimaryVmRuleCaption"));
                }
            }
        }
	}
}
