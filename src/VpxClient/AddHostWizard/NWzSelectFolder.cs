/*
 * A wizard page for picking where a new host goes: a tree rooted at the service's root folder and
 * filtered with TreeFilters.Datacenters lets the user pick a datacenter or a folder. Each
 * selection change re-checks the choice and enables Next only for a datacenter or for a folder
 * that has a datacenter somewhere above it. ValidateData then writes the datacenter and host
 * folder onto the owning NWz wizard and checks task permissions on that host folder.
 * GetFolderDatacenter is shared by both paths and finds the datacenter by walking up the inventory
 * tree.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common;

namespace VpxClient.AddHostWizard
{
   public class NWzSelectFolder : TocWzPage
   {
      private System.Windows.Forms.Label lblFolder;
      private NavView mFolders;
      private EvteTo.CustomControls.LabelEx staticInvalidEntity;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public NWzSelectFolder(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();

         // Set after InitializeComponent, because mFolders exists only once that has run.
         this.mFolders.TreeFilter = TreeFilters.Datacenters;

         // Init title strings that are specific for this page.
         this.mTitle    = Resource.GetString("AddHostWizard.NWzSelectFolder.SelectLocationHost");
         this.mSubtitle = Resource.GetString("AddHostWizard.NWzSelectFolder.SelectDatacenterHost");
         this.mTocEntry = Resource.GetString("AddHostWizard.NWzSelectFolder.SelectLocationHost");

         this.mFolders.SelectionChanged += new SelectionChangedEventHandler(mFolders_SelectionChanged);
      }

      public override void OnActivate()
      {
         base.OnActivate ();
         // Re-evaluates whatever is selected each time the page is shown, so Next matches the
         // current selection rather than a state left from an earlier visit.
         mFolders_SelectionChanged(this); // to make sure that 'mNext' appears disabled by default, OnActivate-time
      }

      protected override void InitWithVIService()
      {
         // The tree can only be filled once the wizard's VimContext service is available, which is
         // why this happens here and not in the constructor.
         mFolders.InitTree((Vmomi.ManagedEntity)this.mWizard.VimContext.Service.ServiceInstanceContent.RootFolder);
      }

      /// <summary>
      /// Assumes mWizard is an NWz, since parent is used without a null check. When a folder is
      /// selected but no datacenter lies above it, the parent's Datacenter and HostFolder keep
      /// their earlier values.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         NWz parent = this.mWizard as NWz;
         QuabeVia.ManagedObject sel = this.mFolders.SelectedObject;
         Vmomi.Folder hf = null;

         if (sel is Vmomi.Datacenter)
         {
            parent.Datacenter = sel as Vmomi.Datacenter;
            hf = ((Vmomi.Datacenter)sel).GetHostFolder();

            // If GetHostFolder returns null, HostFolder is left as it was.
            if (hf != null && hf is Vmomi.Folder)
            {
               parent.HostFolder = hf;
            }
         }
         else if (sel is Vmomi.Folder) // this must be a folder underneath the hosts folder somewhere
         {
            Vmomi.Datacenter dc = this.GetFolderDatacenter(sel as Vmomi.Folder);

            if (dc != null)
            {
               parent.Datacenter = dc;
               parent.HostFolder = sel as Vmomi.Folder;
            }
         }

         // The check runs on whatever parent.HostFolder holds, which may come from an earlier
         // pass. The direct cast requires mWizard to be a SchedulableTocWizard.
         if (!((VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard)this.mWizard).ValidateTaskPermissions(parent.HostFolder))
         {
            return PageValidationResult.Failure;
         }

         return PageValidationResult.Success;
      }

		/// <summary>
		/// The walk starts at the folder's parent, so the folder's own node is never tested. It
		/// returns the nearest DatacenterNode ancestor's object, or null once the root is passed.
		/// </summary>
		private Vmomi.Datacenter GetFolderDatacenter(Vmomi.Folder folder)
		{
			// walk the tree up until you reach the datacenter node
			VmomiSupport.InventoryTreeNode node = Service.Inventory.GetNode (folder);

			// Example: folder F inside host folder H inside datacenter D. F's parent H is not a
			// DatacenterNode, so the loop steps up to D and returns D's ManagedObject.
			for (VmomiSupport.InventoryTreeNode parentNode = node.ParentNode; parentNode != null; parentNode = parentNode.ParentNode)
			{
				if (parentNode is VmomiSupport.DatacenterNode)
				{
					return parentNode.ManagedObject as Vmomi.Datacenter;
				}
			}
			
			return null;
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
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzSelectFolder));
			this.mFolders = new VpxClientCommon.NavView();
			this.lblFolder = new System.Windows.Forms.Label();
			this.staticInvalidEntity = new EvteTo.CustomControls.LabelEx();
			this.SuspendLayout();
			// 
			// mFolders
			// 
			this.mFolders.Active = false;
			resources.ApplyResources(this.mFolders, "mFolders");
			this.mFolders.AutoArrangeButtons = false;
			this.mFolders.BackColor = System.Drawing.SystemColors.Control;
			this.mFolders.Behavior = VpxClientCommon.Options.None;
			this.mFolders.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.mFolders.BottomSeparator = false;
			this.mFolders.ButtonsStartPosition = new System.Drawing.Point(4, 6);
			this.mFolders.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.UseLargeFont_HideOnMinimzedButtons;
			this.mFolders.CanHideToolbar = true;
			this.mFolders.CanShowButtonsTextOptions = true;
			this.mFolders.CanShowVMs = true;
			this.mFolders.ControlIndex = 0;
			this.mFolders.DockPaddingExtend = 6;
			this.mFolders.GapBetweenButtons = 4;
			this.mFolders.HasBorder = false;
			this.mFolders.InsertControl = false;
			this.mFolders.LeftSeparator = false;
			this.mFolders.Name = "mFolders";
			this.mFolders.RightSeparator = false;
			this.mFolders.SelectedObject = null;
			this.mFolders.SelectionOnlyMode = true;
			this.mFolders.ShowDomainSelector = false;
			this.mFolders.SlidingBtnText = "";
			this.mFolders.StyleEx = ((long)(EvteTo.CustomControls.ViewStyles.Default));
			this.mFolders.TabStyleButtons = false;
			this.mFolders.ToolbarProp = "";
			this.mFolders.TopSeparator = false;
			this.mFolders.TreeStyle = VpxClientCommon.TreeStyles.Physical;
			this.mFolders.ViewID = EvteTo.CustomControls.ViewID.Tree;
			this.mFolders.ViewType = EvteTo.CustomControls.ViewType.NonTabbedView;
			// 
			// lblFolder
			// 
			resources.ApplyResources(this.lblFolder, "lblFolder");
			this.lblFolder.Name = "lblFolder";
			// 
			// staticInvalidEntity
			// 
			resources.ApplyResources(this.staticInvalidEntity, "staticInvalidEntity");
			this.staticInvalidEntity.AntiAliasedText = false;
			this.staticInvalidEntity.Name = "staticInvalidEntity";
			// 
			// NWzSelectFolder
			// 
			this.Controls.Add(this.staticInvalidEntity);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.mFolders);
			this.Name = "NWzSelectFolder";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

      }
		#endregion

      /// <summary>
      /// Next stays enabled only in the two early-return cases. A null selection, a folder with no
      /// datacenter above it, or any other object type falls through to disable it.
      /// </summary>
      private void mFolders_SelectionChanged(object sender)
      {
         QuabeVia.ManagedObject sel = this.mFolders.SelectedObject;

         // check if we have selected a datacenter, and therefore activate the next button
         if (sel != null)
         {
            if (sel is Vmomi.Datacenter)
            {
               mWizard.NextEnabled = true;
               return;
            }
            else if (sel is Vmomi.Folder)
            {
               Vmomi.Datacenter dc = GetFolderDatacenter(sel as Vmomi.Folder);

               if (dc != null)
               {
                  mWizard.NextEnabled = true;
                  return;
               }
            }
         }

         mWizard.NextEnabled = false;
      }
   }
}
