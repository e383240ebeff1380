/*
 * Shows a modal dialog where the user picks labels from a sorted checked list and can add new
 * ones. The caller passes the known labels to the constructor, may set Checked to pre-check some
 * of them, shows the dialog, then reads Labels and Checked, which are rebuilt from the list on
 * every read. The New button opens FormAddLabel, then either checks a matching entry or adds a new
 * checked entry. OK and Cancel close the dialog with the matching DialogResult.
 */
using VpxClient.Common.Localization;

namespace VpxClient.ImageLibrary
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormLabels : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button mButtonOK;
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.GroupBox mGroupLabels;
        /// <summary>
        /// Both arrays are overwritten by the property getters, so they only hold the result of the
        /// last get or set.
        /// </summary>
        private string[] mLabels;
        private string[] mChecked;
        private System.Windows.Forms.Button mButtonNew;
        private System.Windows.Forms.CheckedListBox mListLabels;
        private System.Windows.Forms.Label mLabelsSelectLabels;
        /// <summary>
        /// The getter returns null, not an empty array, when the list is empty; because the list is
        /// sorted, the order can differ from the array that was set.
        /// </summary>
        public string[] Labels
        {
            get {
                if (mListLabels.Items.Count == 0) {
                    mLabels = null;
                } else {
                    mLabels = new string[mListLabels.Items.Count];
                    for (int i = 0; i < mListLabels.Items.Count; i++) {
                        mLabels[i] = mListLabels.Items[i].ToString();
                    }
                }
                return mLabels; 
            }
            set {
                mLabels = value;
                mListLabels.Items.Clear();

                if (mLabels != null) {
                    mListLabels.Items.AddRange(mLabels);
                }
            }
        }
        /// <summary>
        /// The getter returns null when nothing is checked.
        /// </summary>
        public string[] Checked
        {
            get {
                if (mListLabels.CheckedItems.Count == 0) {
                    mChecked = null;
                } else {
                    mChecked = new string[mListLabels.CheckedItems.Count];
                    for (int i = 0; i < mListLabels.CheckedItems.Count; i++) {
                        mChecked[i] = mListLabels.CheckedItems[i].ToString();
                    }
                }
                return mChecked; 
            }
            // This only adds checks and never clears existing ones; entries not already in the
            // list are ignored, so Labels must be set first, as the constructor does.
            set {
                mChecked = value;

                if (mChecked != null) {
                    int index;
                    foreach (string s in mChecked) {
                        index = mListLabels.Items.IndexOf(s);
                        if (index >= 0) {
                            mListLabels.SetItemCheckState(index, CheckState.Checked);
                        }
                    }
                }
            }
        }

        public FormLabels(string[] labels) {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize member variables
            //
            this.Labels = labels;
        }

        /// <summary>
        /// Matching ignores case: with "Beach" listed and "beach" entered, the existing "Beach" is
        /// checked and no duplicate is added.
        /// </summary>
        private void mButtonNew_Click(object sender, EventArgs e) {
            using (FormAddLabel f = new FormAddLabel()) {
                if (f.ShowDialog(this) == DialogResult.OK) {
                    for (int i = 0; i < mListLabels.Items.Count; i++) {
                        if (String.Compare(mListLabels.Items[i].ToString(), f.Label, true) == 0) {
                            mListLabels.SetItemCheckState(i, CheckState.Checked);
                            return;
                        }
                    }

                    // Because the list is sorted, the new entry goes to its sorted position rather
                    // than to the end.
                    mListLabels.Items.Add(f.Label, CheckState.Checked);
                }
            }
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLabels));
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mGroupLabels = new System.Windows.Forms.GroupBox();
            this.mButtonNew = new System.Windows.Forms.Button();
            this.mListLabels = new System.Windows.Forms.CheckedListBox();
            this.mLabelsSelectLabels = new System.Windows.Forms.Label();
            this.mGroupLabels.SuspendLayout();
            this.SuspendLayout();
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
            // mGroupLabels
            // 
            resources.ApplyResources(this.mGroupLabels, "mGroupLabels");
            this.mGroupLabels.Controls.Add(this.mButtonNew);
            this.mGroupLabels.Controls.Add(this.mListLabels);
            this.mGroupLabels.Controls.Add(this.mLabelsSelectLabels);
            this.mGroupLabels.Name = "mGroupLabels";
            this.mGroupLabels.TabStop = false;
            // 
            // mButtonNew
            // 
            resources.ApplyResources(this.mButtonNew, "mButtonNew");
            this.mButtonNew.Name = "mButtonNew";
            this.mButtonNew.UseVisualStyleBackColor = true;
            this.mButtonNew.Click += new System.EventHandler(this.mButtonNew_Click);
            // 
            // mListLabels
            // 
            resources.ApplyResources(this.mListLabels, "mListLabels");
            this.mListLabels.CheckOnClick = true;
            this.mListLabels.FormattingEnabled = true;
            this.mListLabels.Name = "mListLabels";
            this.mListLabels.Sorted = true;
            // 
            // mLabelsSelectLabels
            // 
            resources.ApplyResources(this.mLabelsSelectLabels, "mLabelsSelectLabels");
            this.mLabelsSelectLabels.Name = "mLabelsSelectLabels";
            // 
            // FormLabels
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mGroupLabels);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLabels";
            this.mGroupLabels.ResumeLayout(false);
            this.mGroupLabels.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
