/*
 * On load, the dialog fills a grouped list with three categories from the rule it was given: the
 * rule's type name, its attached machine count and one row per conflicting rule, each tagged with
 * its DrsRule. Every selection change runs the Go To Rule button's enable check against the
 * selected row's tag and clears any earlier choice. Clicking Go To Rule stores the tagged rule and
 * then closes, so GetDestinationRule holds a value only after that click. Closing any other way
 * leaves it null.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
    /// <summary>
    /// Dialog listing a rule's type, VM count and conflicting rules. After it closes,
    /// GetDestinationRule gives the conflicting rule the user picked, or null.
    /// </summary>
    internal class DrsRuleDetailsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// mDrsRule is the rule being shown. mGoToRule stays null until Go To Rule is clicked, and
        /// every selection change resets it.
        /// </summary>
        private DrsRule mDrsRule, mGoToRule;
        private System.Windows.Forms.Button mButtonGoToRule;
        private System.Windows.Forms.Button mButtonClose;
        private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
        private EvteTo.CustomControls.ListViewEx mListViewEx;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Both buttons return OK, so callers must check this for null rather than rely on the
        /// dialog result.
        /// </summary>
        public DrsRule  GetDestinationRule()
        {
            return mGoToRule;
        }

        public DrsRuleDetailsForm( DrsRule drsRule )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The rule is stored after InitializeComponent, but it is first read in OnLoad, so it
            // is in place before the list is filled. A null rule leaves the list empty.
            mDrsRule = drsRule;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the explicit dispose path releases the designer container. The base class call
            // runs on both paths.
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DrsRuleDetailsForm));
            this.mButtonGoToRule = new System.Windows.Forms.Button();
            this.mButtonClose = new System.Windows.Forms.Button();
            this.mListViewEx = new EvteTo.CustomControls.ListViewEx();
            this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // mButtonGoToRule
            // 
            this.mButtonGoToRule.AccessibleDescription = resources.GetString("mButtonGoToRule.AccessibleDescription");
            this.mButtonGoToRule.AccessibleName = resources.GetString("mButtonGoToRule.AccessibleName");
            this.mButtonGoToRule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonGoToRule.Anchor")));
            this.mButtonGoToRule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonGoToRule.BackgroundImage")));
            this.mButtonGoToRule.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonGoToRule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonGoToRule.Dock")));
            this.mButtonGoToRule.Enabled = ((bool)(resources.GetObject("mButtonGoToRule.Enabled")));
            this.mButtonGoToRule.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonGoToRule.FlatStyle")));
            this.mButtonGoToRule.Font = ((System.Drawing.Font)(resources.GetObject("mButtonGoToRule.Font")));
            this.mButtonGoToRule.Image = ((System.Drawing.Image)(resources.GetObject("mButtonGoToRule.Image")));
            this.mButtonGoToRule.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonGoToRule.ImageAlign")));
            this.mButtonGoToRule.ImageIndex = ((int)(resources.GetObject("mButtonGoToRule.ImageIndex")));
            this.mButtonGoToRule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonGoToRule.ImeMode")));
            this.mButtonGoToRule.Location = ((System.Drawing.Point)(resources.GetObject("mButtonGoToRule.Location")));
            this.mButtonGoToRule.Name = "mButtonGoToRule";
            this.mButtonGoToRule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonGoToRule.RightToLeft")));
            this.mButtonGoToRule.Size = ((System.Drawing.Size)(resources.GetObject("mButtonGoToRule.Size")));
            this.mButtonGoToRule.TabIndex = ((int)(resources.GetObject("mButtonGoToRule.TabIndex")));
            this.mButtonGoToRule.Text = resources.GetString("mButtonGoToRule.Text");
            this.mButtonGoToRule.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonGoToRule.TextAlign")));
            this.mButtonGoToRule.Visible = ((bool)(resources.GetObject("mButtonGoToRule.Visible")));
            this.mButtonGoToRule.Click += new System.EventHandler(this.mButtonGoToRule_Click);
            // 
            // mButtonClose
            // 
            this.mButtonClose.AccessibleDescription = resources.GetString("mButtonClose.AccessibleDescription");
            this.mButtonClose.AccessibleName = resources.GetString("mButtonClose.AccessibleName");
            this.mButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonClose.Anchor")));
            this.mButtonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonClose.BackgroundImage")));
            this.mButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonClose.Dock")));
            this.mButtonClose.Enabled = ((bool)(resources.GetObject("mButtonClose.Enabled")));
            this.mButtonClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonClose.FlatStyle")));
            this.mButtonClose.Font = ((System.Drawing.Font)(resources.GetObject("mButtonClose.Font")));
            this.mButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("mButtonClose.Image")));
            this.mButtonClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonClose.ImageAlign")));
            this.mButtonClose.ImageIndex = ((int)(resources.GetObject("mButtonClose.ImageIndex")));
            this.mButtonClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonClose.ImeMode")));
            this.mButtonClose.Location = ((System.Drawing.Point)(resources.GetObject("mButtonClose.Location")));
            this.mButtonClose.Name = "mButtonClose";
            this.mButtonClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonClose.RightToLeft")));
            this.mButtonClose.Size = ((System.Drawing.Size)(resources.GetObject("mButtonClose.Size")));
            this.mButtonClose.TabIndex = ((int)(resources.GetObject("mButtonClose.TabIndex")));
            this.mButtonClose.Text = resources.GetString("mButtonClose.Text");
            this.mButtonClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonClose.TextAlign")));
            this.mButtonClose.Visible = ((bool)(resources.GetObject("mButtonClose.Visible")));
            // 
            // mListViewEx
            // 
            this.mListViewEx.AccessibleDescription = resources.GetString("mListViewEx.AccessibleDescription");
            this.mListViewEx.AccessibleName = resources.GetString("mListViewEx.AccessibleName");
            this.mListViewEx.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mListViewEx.Alignment")));
            this.mListViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListViewEx.Anchor")));
            this.mListViewEx.AntiAliasedText = false;
            this.mListViewEx.AutoResizeVertical = false;
            this.mListViewEx.AutoSize = false;
            this.mListViewEx.BackColor = System.Drawing.Color.White;
            this.mListViewEx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListViewEx.BackgroundImage")));
            this.mListViewEx.CacheFilteredItems = false;
            this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mListViewEx.CenterDraw = true;
            this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx1});
            this.mListViewEx.ColumnsEx.Add(this.columnHeaderEx1);
            this.mListViewEx.DefaultFilterColumns = null;
            this.mListViewEx.DefaultShowFiltering = false;
            this.mListViewEx.DesignProp = true;
            this.mListViewEx.DisplayMessage = "";
            this.mListViewEx.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListViewEx.Dock")));
            this.mListViewEx.DoubleBuffer = true;
            this.mListViewEx.DrawGrid = false;
            this.mListViewEx.EnableContextMenu = true;
            this.mListViewEx.Enabled = ((bool)(resources.GetObject("mListViewEx.Enabled")));
            this.mListViewEx.EnableDelete = false;
            this.mListViewEx.EnableDrag = true;
            this.mListViewEx.EnableRename = true;
            this.mListViewEx.EnableSetRedraw = true;
            this.mListViewEx.EnableSubitemSelection = false;
            this.mListViewEx.EndDrag = false;
            this.mListViewEx.EndTrack = false;
            this.mListViewEx.EscapeEdit = false;
            this.mListViewEx.Font = ((System.Drawing.Font)(resources.GetObject("mListViewEx.Font")));
            this.mListViewEx.FullRowSelect = true;
            this.mListViewEx.HeaderColumnsWidthProp = "";
            this.mListViewEx.HeaderControlHeight = 17;
            this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
            this.mListViewEx.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListViewEx.ImeMode")));
            this.mListViewEx.InsertItems = false;
            this.mListViewEx.IntegralHeight = false;
            this.mListViewEx.ItemHeight = 17;
            this.mListViewEx.LabelWrap = ((bool)(resources.GetObject("mListViewEx.LabelWrap")));
            this.mListViewEx.Loading = false;
            this.mListViewEx.Location = ((System.Drawing.Point)(resources.GetObject("mListViewEx.Location")));
            this.mListViewEx.Name = "mListViewEx";
            this.mListViewEx.OwnerDraw = false;
            this.mListViewEx.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListViewEx.RightToLeft")));
            this.mListViewEx.SavePropWhenDestroyed = false;
            this.mListViewEx.SavePropWhenModified = true;
            this.mListViewEx.Size = ((System.Drawing.Size)(resources.GetObject("mListViewEx.Size")));
            this.mListViewEx.SortedColumnProp = "";
            this.mListViewEx.SubitemSelectionIndex = -1;
            this.mListViewEx.TabIndex = ((int)(resources.GetObject("mListViewEx.TabIndex")));
            this.mListViewEx.Text = resources.GetString("mListViewEx.Text");
            this.mListViewEx.UseHeaderFont = true;
            this.mListViewEx.View = System.Windows.Forms.View.Details;
            this.mListViewEx.Visible = ((bool)(resources.GetObject("mListViewEx.Visible")));
            this.mListViewEx.SelectedIndexChanged += new System.EventHandler(this.mListViewEx_SelectedIndexChanged);
            // 
            // columnHeaderEx1
            // 
            this.columnHeaderEx1.AllowDuplicateText = true;
            this.columnHeaderEx1.AntiAliasedText = false;
            this.columnHeaderEx1.CanDrag = true;
            this.columnHeaderEx1.CanEdit = false;
            this.columnHeaderEx1.CanResize = true;
            this.columnHeaderEx1.CanSort = false;
            this.columnHeaderEx1.ColumnImage = null;
            this.columnHeaderEx1.ColumnImageCount = 1;
            this.columnHeaderEx1.ColumnImageCountEx = 1;
            this.columnHeaderEx1.ColumnImageEx = null;
            this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Generic;
            this.columnHeaderEx1.Custom = false;
            this.columnHeaderEx1.Disabled = false;
            this.columnHeaderEx1.HeaderImage = null;
            this.columnHeaderEx1.Hidden = false;
            this.columnHeaderEx1.ImageOffset = 4;
            this.columnHeaderEx1.IntegralHeight = false;
            this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx1.LinkLabel = false;
            this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx1.Tag = null;
            this.columnHeaderEx1.Text = resources.GetString("columnHeaderEx1.Text");
            this.columnHeaderEx1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderEx1.TextAlign")));
            this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ValidateValue = false;
            this.columnHeaderEx1.Width = ((int)(resources.GetObject("columnHeaderEx1.Width")));
            this.columnHeaderEx1.WidthEx = 411;
            // 
            // DrsRuleDetailsForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.mButtonClose;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.mListViewEx);
            this.Controls.Add(this.mButtonClose);
            this.Controls.Add(this.mButtonGoToRule);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DrsRuleDetailsForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);
            // The details are filled once per load. The conflict list shown is whatever the rule
            // last computed.
            ShowDetails();
        }
        private void ShowDetails()
        {
            if (mDrsRule != null)
            {
                // Type
                ListViewItem category = mListViewEx.AddCategory(Resource.GetString("Common.Util.Type"));
                ListViewItem listItem = mListViewEx.Items.Add(mDrsRule.GetRuleTypeName());
                mListViewEx.SetParentItem(listItem, category);
				
                // Number of VMs
                category = mListViewEx.AddCategory(Resource.GetString("Rules.DrsRuleDetailsForm.TotalVM"));
                // The count comes from the rule's attached machines, not from the VM array stored
                // in its rule info, so unsaved attach and detach edits are shown.
                listItem = mListViewEx.Items.Add(mDrsRule.GetVirtualMachinesCount().ToString() );
                mListViewEx.SetParentItem(listItem, category);

                // Conflicts Rules
                category = mListViewEx.AddCategory(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRules"));

                ICollection conflictRules = mDrsRule.GetConflictingRules();

                // An empty list shows a placeholder row with no tag, so it cannot be picked as a
                // destination.
                if (conflictRules.Count == 0)
                {
                    listItem = mListViewEx.Items.Add(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRulesNA"));
                    mListViewEx.SetParentItem(listItem, category);
                }
                else
                {
                    // Rows keep the order in which the rule's last scan found the conflicts, which
                    // follows the editor's rule collection.
                    foreach (DrsRule rule in conflictRules)
                    {
                        listItem = mListViewEx.Items.Add(rule.GetRuleName());
                        // The tag links the row to its rule for GetSelectedRule.
                        mListViewEx.SetItemTag(listItem, rule);
                        mListViewEx.SetParentItem(listItem, category);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first selected row's tagged rule. Untagged rows, such as the placeholder,
        /// give null.
        /// </summary>
        private DrsRule GetSelectedRule()
        {
            DrsRule selectedRule = null;
            if (mListViewEx.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = mListViewEx.SelectedItems[0];

                // Rows added without SetItemTag, such as the category rows and the Type, VM count
                // and placeholder rows, give no tag here.
                object tag = mListViewEx.GetItemTag( selectedItem );
                if (tag != null)
                {
                    VpxDebug.Assert( tag is DrsRule );
                    selectedRule = tag as DrsRule;
                }
            }

            return selectedRule;
        }
        private void mButtonGoToRule_UpdateEnabled()
        {
            // This runs on every selection change. Until the first one, the button keeps its
            // Enabled value from the resources.
            mButtonGoToRule.Enabled = (null != GetSelectedRule());
        }

        private void mListViewEx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mButtonGoToRule_UpdateEnabled();

            // Selection alone does not set the destination; only Go To Rule does.
            mGoToRule = null;
        }

        private void mButtonGoToRule_Click(object sender, System.EventArgs e)
        {
            mGoToRule = GetSelectedRule();
            // The rule is stored before Close, so the caller can read it once the dialog returns.
            Close();
        }
    }
}
