/*
 * Runs a fixed-size dialog that lists chart setting names and lets the user mark them for
 * deletion. Init must be called before the dialog is shown: it fills the list and selects the
 * first entry. The selection handler then keeps Delete disabled for "Default" or for a lone
 * remaining entry. Each Delete press removes the name from the list and records it for
 * GetDeleteList. The settings file is touched only to reset the default to "Default" when the
 * deleted name was the default.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using VpxClient;

namespace VpxClient.Performance
{
    public class EditSelection : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox mListBoxCharts;
        private System.Windows.Forms.Button mButtonDelete;
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.Button mButtonOk;
        /// <summary>
        /// Holds the names removed in this session, in the order Delete was pressed.
        /// </summary>
        private System.Collections.ArrayList mDeleteList;
        private QuabeVia.ManagedObject mManagedObject;
        private SettingsFile mSettingsFile;
        private System.ComponentModel.Container components = null;

        public EditSelection()
        {
            InitializeComponent();
            Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
            mDeleteList = new ArrayList();
            mListBoxCharts.SelectedIndexChanged += new System.EventHandler(mListBoxCharts_SelectedIndexChanged);
        }

        public void Init(SettingsFile sf, QuabeVia.ManagedObject managedObject, ArrayList settings)
        {
            if (settings.Count == 1)
            {
                this.mButtonDelete.Enabled = false;
            }
            else
            {
                this.mButtonDelete.Enabled = true;
            }

            foreach(string setting in settings)
            {
                mListBoxCharts.Items.Add(setting);
            }

            mManagedObject = managedObject;
            mSettingsFile = sf;
            // Selecting index 0 raises SelectedIndexChanged, which sets the Delete button state,
            // so settings needs at least one entry.
            mListBoxCharts.SelectedIndex = 0;
        }

        private void mListBoxCharts_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mListBoxCharts.SelectedItem == null )
            {
                mListBoxCharts.SelectedIndex = 0;
            }
            // The entry named "Default" can never be deleted, however many entries remain.
            if (mListBoxCharts.SelectedItem.ToString() == "Default")
            {
                mButtonDelete.Enabled = false;
                return;
            }
            
            if (mListBoxCharts.Items.Count == 1)
            {
                mButtonDelete.Enabled = false;
                return;
            }

            mButtonDelete.Enabled = true;
           
        }

        public System.Collections.ArrayList GetDeleteList()
        {
            return mDeleteList;
        }
              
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSelection));
            this.mListBoxCharts = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mButtonDelete = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mButtonOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mListBoxCharts
            // 
            resources.ApplyResources(this.mListBoxCharts, "mListBoxCharts");
            this.mListBoxCharts.Name = "mListBoxCharts";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mButtonDelete);
            this.groupBox1.Controls.Add(this.mListBoxCharts);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // mButtonDelete
            // 
            resources.ApplyResources(this.mButtonDelete, "mButtonDelete");
            this.mButtonDelete.Name = "mButtonDelete";
            this.mButtonDelete.Click += new System.EventHandler(this.mButtonDelete_Click);
            // 
            // mButtonCancel
            // 
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.Name = "mButtonCancel";
            // 
            // mButtonOk
            // 
            this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.mButtonOk, "mButtonOk");
            this.mButtonOk.Name = "mButtonOk";
            // 
            // EditSelection
            // 
            this.AcceptButton = this.mButtonOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mButtonOk);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSelection";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void mButtonDelete_Click(object sender, System.EventArgs e)
        {
            Object selectedName = mListBoxCharts.SelectedItem;
            if (this.mSettingsFile.IsDefaultSetting(mManagedObject, selectedName.ToString()))
            {
                this.mSettingsFile.SetDefaultSetting(mManagedObject, "Default");
            }

            // Only the name is recorded here; the setting itself is not removed from the settings
            // file.
            mDeleteList.Add(selectedName.ToString());            
            mListBoxCharts.Items.Remove(selectedName);
            // Reselecting the first entry reruns the selection handler, so with two names and one
            // deleted, Delete becomes disabled.
            mListBoxCharts.SelectedIndex = 0;
        }
    }
}
