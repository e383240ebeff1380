#if !VPX_CLIENT_CODE_ANALYSIS
using Resource = VpxClient.Common.Localization.Resource;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
	internal class DrsMachineDetailsForm : System.Windows.Forms.Form
	{
	    private System.Windows.Forms.Button mButtonGoToRule;
		private System.Windows.Forms.Button mButtonClose;
		private EvteTo.CustomControls.ListViewEx mListViewEx;
		private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;

        private DrsMachine mDrsMachine;
        private DrsRule mDrsRule;

        private DrsRule mGotoDrsRule;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DrsRule GetGotoDrsRule()
        {
            return mGotoDrsRule;
        }

	    public DrsMachineDetailsForm(DrsMachine drsMachine, DrsRule drsRule)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            mDrsMachine = drsMachine;
            mDrsRule    = drsRule;

            // Assert that none of the variables are null
            VpxDebug.Assert(null != mDrsMachine);
            VpxDebug.Assert(null != mDrsRule);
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            mListViewEx.ColumnsEx.Add(new ColumnHeaderEx());            
            mListViewEx_Populate();
        }

        private void mListViewEx_Populate()
        {
            if (mDrsMachine != null)
            {
                if (mDrsRule != null)
                {
                    mListViewEx.Items.Clear();
                    ListViewItem category = mListViewEx.AddCategory(Resource.GetString("DrsMachineDetailsForm.Conflicts"));
                    ListViewItem item      = new ListViewItem();

                    ICollection conflicts = mDrsMachine.GetConflictInfos();
                    if (conflicts.Count != 0)
                    {
                        Hashtable conflictHashtable = new Hashtable();
                        foreach (ConflictInfo conflictInfo in conflicts)
                        {
                            string str = conflictInfo.GetDescription(mDrsRule);
                            if (!conflictHashtable.ContainsKey(str))
                            {
                                conflictHashtable.Add(str, true);
                                item = mListViewEx.Items.Add(str);
                                mListViewEx.SetParentItem(item, category);
                            }
                        }
                    }
                    else
                    {
                        item = mListViewEx.Items.Add(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRulesNA"));
                        mListViewEx.SetParentItem(item, category);
                    }

                    category = mListViewEx.AddCategory(Resource.GetString("DrsMachineDetailsForm.Member"));
                    ICollection rules = mDrsMachine.GetDrsRules();
                    bool addedItem = false;
                    foreach (DrsRule rule in rules)
                    {
                        if (rule.Key != mDrsRule.Key)
                        {
                            item = mListViewEx.Items.Add(rule.GetRuleName());
                            if (item != null)
                            {
                                mListViewEx.SetItemTag(item, rule);
                                mListViewEx.SetParentItem(item, category);
                                addedItem = true;
                            }
                        }
                    }
                    if (!addedItem)
                    {
                        item = mListViewEx.Items.Add(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRulesNA"));
                        mListViewEx.SetParentItem(item, category);
                    }
                }
            }
        }

        private void mButtonClose_Click(object sender, System.EventArgs e)
        {
	        Close();	
        }

        private void WriteLine(string text)
        {
            ListViewItem item = mListViewEx.AddItem(text, 0);
            mListViewEx.Items.Add(item);
        }

        private void WriteLine(string text, object tag)
        {
            ListViewItem item = mListViewEx.AddItem(text, 0);
            if (item != null)
            {
                mListViewEx.SetItemTag(item, tag);
            }
            mListViewEx.Items.Add(item);
        }

        private DrsRule GetSelectedRule()
        {
            DrsRule drsRule = null;

            if (mListViewEx.SelectedItems.Count > 0)
            {
                ListViewItem item = mListViewEx.SelectedItems[0];
                if (item != null)
                {
                    object itemTag  = mListViewEx.GetItemTag(item);
                    drsRule         = itemTag as DrsRule;
                }
            }
            return drsRule;
        }

        private void mListViewEx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (GetSelectedRule() != null)
            {
                mButtonGoToRule.Enabled = true;
            }
            else
            {
                mButtonGoToRule.Enabled = false;
            }
        }

        private void mButtonGoToRule_Click(object sender, System.EventArgs e)
        {
            mGotoDrsRule = GetSelectedRule();
            DialogResult = DialogResult.OK;
            Close();
        }

		   #region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DrsMachineDetailsForm));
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
            this.mButtonClose.Click += new System.EventHandler(this.mButtonClose_Click);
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
            this.mListViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mListViewEx.CacheFilteredItems = false;
            this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.mListViewEx.HeaderControlHeight = 0x11;
            this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mListViewEx.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListViewEx.ImeMode")));
            this.mListViewEx.InsertItems = false;
            this.mListViewEx.IntegralHeight = false;
            this.mListViewEx.ItemHeight = 0x11;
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
            this.columnHeaderEx1.CanSort = true;
            this.columnHeaderEx1.ColumnImage = null;
            this.columnHeaderEx1.ColumnImageCount = 1;
            this.columnHeaderEx1.ColumnImageCountEx = 1;
            this.columnHeaderEx1.ColumnImageEx = null;
            this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
            this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.TextType;
            this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ValidateValue = false;
            this.columnHeaderEx1.Width = ((int)(resources.GetObject("columnHeaderEx1.Width")));
            this.columnHeaderEx1.WidthEx = 0x19d;
            // 
            // DrsMachineDetailsForm
            // 
            this.AcceptButton = this.mButtonClose;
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
            this.Name = "DrsMachineDetailsForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
		#endregion
	}
}
#endif
