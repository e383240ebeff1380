/*
 * A wizard page that chooses the virtual machine folder for the host and stores it on the wizard
 * as VMFolder. InitWithVIService sets up the tree's filter and selection mode. OnActivate roots
 * the tree at the wizard's Datacenter and preselects that datacenter. ValidateData turns the
 * selection into a folder, using the datacenter's root virtual machine folder when the datacenter
 * itself is chosen. The page therefore needs Datacenter to be set on the wizard before it
 * activates.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.AddHostWizard
{
   /// <summary>
   /// Wizard page that chooses the virtual machine folder for the host inside the wizard's
   /// Datacenter, as set by NWzSelectFolder. The result goes to the wizard's VMFolder.
   /// </summary>
   public class NWzVirtualMachineLocation : TocWzPage
	{
      private System.Windows.Forms.Label mLabelDescription;
		private NavView mNavView;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Builds the controls only: no wizard is passed to the base and no title strings are set.
      /// </summary>
      public NWzVirtualMachineLocation()
      {
         InitializeComponent();
      }

      public NWzVirtualMachineLocation(TocWizard myBoss) : base (myBoss)
      {
         InitializeComponent();

         this.mGroupDepth = 0;

         this.mTocEntry = Resource.GetString("AddHostWizard.PageVMLocation.TOCEntry");
			this.mTitle	 = Resource.GetString("AddHostWizard.PageVMLocation.Title");
         this.mSubtitle = Resource.GetString("AddHostWizard.PageVMLocation.Subtitle");
      }

      protected override void InitWithVIService ()
      {
         // ValidateData casts any selection that is not a datacenter to Folder, so this filter
         // must not offer other kinds of objects.
         mNavView.TreeFilter = TreeFilters.VirtualMachineFolders; //lint !e641
         mNavView.SelectionOnlyMode = true;
         mNavView.ShowDomainSelector = false;
      }

      public override void OnActivate()
      {
         // The tree is rebuilt on every activation, so a changed Datacenter shows up. The
         // datacenter itself is then preselected, which ValidateData maps to its root virtual
         // machine folder.
         mNavView.InitTree((Vmomi.ManagedEntity)((NWz)this.mWizard).Datacenter);
         mNavView.SelectedObject = (QuabeVia.ManagedObject)((NWz)this.mWizard).Datacenter;
         // Focus moves on right after the preselection, so the default choice can be accepted
         // without picking a node.
         this.mWizard.FocusNext();
      }

      /// <summary>
      /// Any selection that is not a datacenter is cast straight to Folder. The tree filter must
      /// therefore offer only datacenters and folders.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         if (mNavView.SelectedObject is Vmomi.Datacenter)
         {
            // The cast expects the inventory to return a DatacenterNode for a Datacenter; any
            // other node type throws InvalidCastException.
            VmomiSupport.DatacenterNode datacenter = (VmomiSupport.DatacenterNode)Service.Inventory.GetNode (mNavView.SelectedObject);

            // A missing root virtual machine folder is reported as a lack of permission on the
            // datacenter, and the page stays invalid.
            if (datacenter.RootVirtualMachineFolder == null)
            {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("AddHostWizard.NWzVirtualMachineLocation.NoPermissionVMDatacenter"), Resource.GetString("Common.Util.Error"));
               // VMFolder is not assigned on this path, so a folder stored by an earlier
               // validation stays on the wizard.
               return PageValidationResult.Failure;
            }

            ((NWz)this.mWizard).VMFolder = ((Vmomi.Folder)((VmomiSupport.InventoryTreeNode)datacenter.RootVirtualMachineFolder).ManagedObject);
         }
			else
         {
            ((NWz)this.mWizard).VMFolder = (Vmomi.Folder)mNavView.SelectedObject;
			}

         // The base validation still runs, after VMFolder has been set.
         return base.ValidateData();
      }

      /// <summary>
      /// Adds summary information about chosen settings to the provided ListView.
      /// </summary>
      /// <param name="list">The ListView which has two columns: Setting and Selection.</param>
      public override void AddSummaryItems(ListView list)
      {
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
        #region Designer generated code
        /// <summary>
        /// Layout, text and visibility are read from the resource file through GetObject, while the
        /// tree style is fixed here as Virtual.
        /// </summary>
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NWzVirtualMachineLocation));
			this.mLabelDescription = new System.Windows.Forms.Label();
			this.mNavView = new VpxClientCommon.NavView();
			this.SuspendLayout();
			// 
			// mLabelDescription
			// 
			this.mLabelDescription.AccessibleDescription = resources.GetString("mLabelDescription.AccessibleDescription");
			this.mLabelDescription.AccessibleName = resources.GetString("mLabelDescription.AccessibleName");
			this.mLabelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelDescription.Anchor")));
			this.mLabelDescription.AutoSize = ((bool)(resources.GetObject("mLabelDescription.AutoSize")));
			this.mLabelDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelDescription.Dock")));
			this.mLabelDescription.Enabled = ((bool)(resources.GetObject("mLabelDescription.Enabled")));
			this.mLabelDescription.Font = ((System.Drawing.Font)(resources.GetObject("mLabelDescription.Font")));
			this.mLabelDescription.Image = ((System.Drawing.Image)(resources.GetObject("mLabelDescription.Image")));
			this.mLabelDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelDescription.ImageAlign")));
			this.mLabelDescription.ImageIndex = ((int)(resources.GetObject("mLabelDescription.ImageIndex")));
			this.mLabelDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelDescription.ImeMode")));
			this.mLabelDescription.Location = ((System.Drawing.Point)(resources.GetObject("mLabelDescription.Location")));
			this.mLabelDescription.Name = "mLabelDescription";
			this.mLabelDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelDescription.RightToLeft")));
			this.mLabelDescription.Size = ((System.Drawing.Size)(resources.GetObject("mLabelDescription.Size")));
			this.mLabelDescription.TabIndex = ((int)(resources.GetObject("mLabelDescription.TabIndex")));
			this.mLabelDescription.Text = resources.GetString("mLabelDescription.Text");
			this.mLabelDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelDescription.TextAlign")));
			this.mLabelDescription.Visible = ((bool)(resources.GetObject("mLabelDescription.Visible")));
			// 
			// mNavView
			// 
			this.mNavView.AccessibleDescription = resources.GetString("mNavView.AccessibleDescription");
			this.mNavView.AccessibleName = resources.GetString("mNavView.AccessibleName");
			this.mNavView.Active = false;
			this.mNavView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mNavView.Anchor")));
			this.mNavView.AutoArrangeButtons = false;
			this.mNavView.AutoScroll = ((bool)(resources.GetObject("mNavView.AutoScroll")));
			this.mNavView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mNavView.AutoScrollMargin")));
			this.mNavView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mNavView.AutoScrollMinSize")));
			this.mNavView.BackColor = System.Drawing.SystemColors.Control;
			this.mNavView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mNavView.BackgroundImage")));
			this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.mNavView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mNavView.BottomSeparator = false;
			this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
			this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.UseLargeFont_HideOnMinimzedButtons;
			this.mNavView.CanHideToolbar = true;
			this.mNavView.CanShowButtonsTextOptions = true;
			this.mNavView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mNavView.Dock")));
			this.mNavView.Enabled = ((bool)(resources.GetObject("mNavView.Enabled")));
			this.mNavView.Font = ((System.Drawing.Font)(resources.GetObject("mNavView.Font")));
			this.mNavView.GapBetweenButtons = 4;
			this.mNavView.HasBorder = false;
			this.mNavView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mNavView.ImeMode")));
			this.mNavView.LeftSeparator = false;
			this.mNavView.Location = ((System.Drawing.Point)(resources.GetObject("mNavView.Location")));
			this.mNavView.Name = "mNavView";
			this.mNavView.RightSeparator = false;
			this.mNavView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mNavView.RightToLeft")));
			this.mNavView.SelectedObject = null;
			this.mNavView.SelectionOnlyMode = true;
			this.mNavView.Size = ((System.Drawing.Size)(resources.GetObject("mNavView.Size")));
			this.mNavView.SlidingBtnText = "";
			this.mNavView.StyleEx = ((long)(EvteTo.CustomControls.ViewStyles.Default));
			this.mNavView.TabIndex = ((int)(resources.GetObject("mNavView.TabIndex")));
			this.mNavView.TabStyleButtons = false;
			this.mNavView.TopSeparator = false;
			this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Virtual;
			this.mNavView.ViewID = EvteTo.CustomControls.ViewID.Tree;
			this.mNavView.ViewType = EvteTo.CustomControls.ViewType.NonTabbedView;
			this.mNavView.Visible = ((bool)(resources.GetObject("mNavView.Visible")));
			// 
			// NWzVirtualMachineLocation
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.mNavView);
			this.Controls.Add(this.mLabelDescription);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "NWzVirtualMachineLocation";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
