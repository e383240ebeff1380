/*
 * Lets the user pick the standard switch the NIC will move to. On first activation it lists every
 * switch in the host's network info and preselects the first one. Next stays enabled only while a
 * switch is selected. ValidateData refuses or warns when the chosen switch has no physical NICs,
 * then records it as the wizard's DestinationVSwitch. ConnectionSettingsPage and this page's
 * summary both read that value.
 */
using System;
using EvteTo.CustomControls;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using Vmomi.Host;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.DVS;

namespace VpxClient.HostConfig.DVS.MigrateVirtualNicWizard
{	/// <summary>
	///    Select Switch page of the Wizard.
	/// </summary>
	public class SelectSwitchPage : TocWzPage
	{
		#region Member Variables
		/// <summary>
		/// Handle to the wizard.
		/// </summary>
		MigrateVnicWizard mParent = null;
		/// <summary>
		/// Flag to indicate if the page is ready for use.  If not, the NEXT button remains disabled.
		/// </summary>
		bool mSelected = false;
		/// <summary>
		/// flag to indicate if this is the first time to run the OnActive call
		/// </summary>
		private bool mFirstActive = true;
		#endregion
		#region Constructors

		/// <summary>
		/// Default Ctor needed by the windows forms designer.
		/// </summary>
		public SelectSwitchPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Same parent handling as the other pages: myBoss must be a MigrateVnicWizard.
		/// </summary>
		public SelectSwitchPage( TocWizard myBoss ) : base( myBoss )
		{
			InitializeComponent();
			mParent = ( MigrateVnicWizard )myBoss;

			mTocEntry = Resource.GetString( "MigrateVnicWizard.SelectSwitchPage.TOCEntry" );
			mTitle = Resource.GetString( "MigrateVnicWizard.SelectSwitchPage.Title" );
			mSubtitle = Resource.GetString( "MigrateVnicWizard.SelectSwitchPage.Subtitle" );

			// Icon drawn in the switch name column.
			this.mColumnSwitchName.AddColumnImage( Resource.GetImage( "icons/vswitch" ) );
		}

		#endregion
		#region Member Functions

		/// <summary>
		/// function to be called when this page is brought forward.  In other words, when the each_page.Activate function is called.
		/// Will serve a purpose only if user is allowed to go back and forth between the pages in this wizard.
		/// </summary>
		public override void OnActivate()
		{
			// Switches are listed only on the first activation, so returning to this page does not
			// add them twice.
			if ( mFirstActive )
			{
                if (mParent.NetworkInfo.Vswitch != null)
                {
                    foreach (Vmomi.Host.VirtualSwitch virStandVSwitch in mParent.NetworkInfo.Vswitch)
                    {
                        AddSwitchItem(virStandVSwitch);
                    }
                }

				mFirstActive = false;
			}

			base.OnActivate();

			// Makes Next match the selection state, so Next stays disabled when no switch was
			// listed or none is selected.
			mParent.NextEnabled = mSelected;
		}
		/// <summary>
		/// Called when the parent is ready to close.  Returns whether or not the current value is acceptable.
		/// </summary>
		/// <returns> Returns true if the window should be closed, false otherwise. </returns>
		///
		public override PageValidationResult ValidateData()
		{
            // Assumes an item is selected, the state that mSelected and the Next button track.
            ListViewItem item = this.mListSwitch.SelectedItems[ 0 ];

			VirtualSwitch selectedVswitch = this.mListSwitch.GetItemTag( item ) as VirtualSwitch;
			// A row whose tag is not a VirtualSwitch fails validation and is only logged.
			if ( selectedVswitch == null )
			{
				QuabeVia.Utils.Log.Trace("Could not find the destination vSwitch");
				return PageValidationResult.Failure;
			}

			// A switch with a null or empty physical NIC list cannot carry traffic off the host,
			// so it needs special handling.
			if ( selectedVswitch.Pnic == null || selectedVswitch.Pnic.Count == 0 )
            {
                // If the NIC is the host's only management NIC, the move is refused. The error
                // message names the management NIC type and the switch.
                if (mParent.IsTheOnlyManagementVnic)
                {
                    Dialogs.ShowError(String.Format(Resource.GetString("MigrateVnicWizard.SelectSwitchPage.ErrorMigrateMgmtVnicToVSwitchWithNoPNics"),
                                                    EthernetVSwitches.Util.GetHostManagementVnicTypeString(mParent.Capabilities),
                                                                    selectedVswitch.Name),
                                      Resource.GetString("FormManageVnics.MigrateVnic.Caption"));
					return PageValidationResult.Failure;
				}
				else
				{                    
                    // Otherwise the user must confirm. Button2 makes No the default, and answering
                    // No keeps the wizard on this page.
                    if (DialogResult.No == Dialogs.ShowWarning( String.Format( Resource.GetString( "MigrateVnicWizard.SelectSwitchPage.WarningMigrateMgmtVnicToVSwitchWithNoPNics" ),
                        selectedVswitch.Name ),
						Resource.GetString( "FormManageVnics.MigrateVnic.Caption" ),
						MessageBoxButtons.YesNo,
						MessageBoxDefaultButton.Button2 ) )
					{
						return PageValidationResult.Failure;
					}
				}
			}

			// Set only when validation passes, so later pages never see a switch the user
			// declined.
			mParent.DestinationVSwitch = selectedVswitch;

			return PageValidationResult.Success;
		}

		/// <summary>
		/// Tags each row with its VirtualSwitch so a selection can be mapped back to the object.
		/// Only the first switch added gets selected; after that mSelected stays true and later
		/// calls skip the selection.
		/// </summary>
		private void AddSwitchItem( Vmomi.Host.VirtualSwitch vswitch )
		{
            ListViewItem item = null;
			item = mListSwitch.AddItem( vswitch.Name, 0 );
			mListSwitch.SetItemTag( item, vswitch );
			this.mListSwitch.Items.Add( item );

			if ( !mSelected )
			{
				mListSwitch.SelectItem( vswitch );
				mSelected = true;
			}
		}

		private void mListSwitch_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			VirtualSwitch selectedSwitch = null;
            if ( this.mListSwitch.SelectedItems.Count > 0 )
            {
                ListViewItem selectedItem = this.mListSwitch.SelectedItems[ 0 ];
                selectedSwitch = this.mListSwitch.GetItemTag( selectedItem ) as Vmomi.Host.VirtualSwitch;
            }

			// Keeps mSelected and the Next button in step, so any change that leaves no switch
			// selected disables Next.
			mSelected = mParent.NextEnabled =  ( selectedSwitch != null );
		}

		public override void AddSummaryItems( System.Windows.Forms.ListView list )
		{
            // Reads DestinationVSwitch, so it depends on ValidateData having succeeded first.
            VpxClient.DVS.Util.AddSummaryItem(list, Resource.GetString("MigrateVnicWizard.SummaryPage.Vnic"),
                                mParent.VnicInfo.VNic.Device);
            VpxClient.DVS.Util.AddSummaryItem(list, Resource.GetString("MigrateVnicWizard.SummaryPage.DestinationVSwitch"),
                                mParent.DestinationVSwitch.Name);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager( typeof( SelectSwitchPage ) );
            this.mListSwitch = new EvteTo.CustomControls.ListViewEx();
            this.mColumnSwitchName = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // mListSwitch
            // 
            this.mListSwitch.AntiAliasedText = false;
            this.mListSwitch.ApplyMultiSelectionChanges = false;
            this.mListSwitch.AutoResizeVertical = false;
            this.mListSwitch.AutoSizeColumn = false;
            this.mListSwitch.AutoSizeLastCol = false;
            this.mListSwitch.CacheFilteredItems = false;
            this.mListSwitch.CanShowHeaderContextMenu = true;
            this.mListSwitch.CategoryFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.mListSwitch.CenterDraw = true;
            this.mListSwitch.ChangeSelectionOnRightClick = true;
            this.mListSwitch.CollapseExpandColumn = null;
            this.mListSwitch.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.mColumnSwitchName} );
            this.mListSwitch.ColumnsEx.Add( this.mColumnSwitchName );
            this.mListSwitch.ComboBoxAutoSuggest = false;
            this.mListSwitch.DefaultFilterColumns = null;
            this.mListSwitch.DefaultImageColumn = 0;
            this.mListSwitch.DefaultImageColumnIndex = -1;
            this.mListSwitch.DefaultInlineEditColumnIndex = -1;
            this.mListSwitch.DefaultShowFiltering = false;
            this.mListSwitch.DesignProp = true;
            resources.ApplyResources( this.mListSwitch, "mListSwitch" );
            this.mListSwitch.DoubleBuffer = true;
            this.mListSwitch.DrawGrid = false;
            this.mListSwitch.EnableContextMenu = true;
            this.mListSwitch.EnableDelete = false;
            this.mListSwitch.EnableDrag = true;
            this.mListSwitch.EnableRename = true;
            this.mListSwitch.EnableSetRedraw = true;
            this.mListSwitch.EnableShowInView = false;
            this.mListSwitch.EnableShowInViewColor = false;
            this.mListSwitch.EnableSubitemSelection = false;
            this.mListSwitch.EndDrag = false;
            this.mListSwitch.EndTrack = true;
            this.mListSwitch.EscapeEdit = false;
            this.mListSwitch.FullRowSelect = true;
            this.mListSwitch.HasEmbeddedControls = false;
            this.mListSwitch.HasFilterControl = false;
            this.mListSwitch.HeaderColumnsWidthProp = "";
            this.mListSwitch.HeaderControlHeight = 17;
            this.mListSwitch.HeaderControlIntegral = 1;
            this.mListSwitch.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.MSOffice;
            this.mListSwitch.InitialExpandState = true;
            this.mListSwitch.InsertItems = false;
            this.mListSwitch.IntegralHeight = false;
            this.mListSwitch.ItemHeight = 17;
            this.mListSwitch.Loading = false;
            this.mListSwitch.MatrixView = false;
            this.mListSwitch.MaxLengthInlineEditing = 80;
            this.mListSwitch.MultiSelect = false;
            this.mListSwitch.Name = "mListSwitch";
            this.mListSwitch.PropagateCheckboxStates = true;
            this.mListSwitch.RemoveSelectionOnClick = true;
            this.mListSwitch.RemovingItems = false;
            this.mListSwitch.SavePropWhenDestroyed = false;
            this.mListSwitch.SavePropWhenModified = true;
            this.mListSwitch.ShowLines = false;
            this.mListSwitch.SortedColumnProp = "";
            this.mListSwitch.SubitemSelectionIndex = -1;
            this.mListSwitch.UseCompatibleStateImageBehavior = false;
            this.mListSwitch.UseHeaderFont = true;
            this.mListSwitch.UseInitialExpandState = true;
            this.mListSwitch.View = System.Windows.Forms.View.Details;
            this.mListSwitch.SelectedIndexChanged += new System.EventHandler( this.mListSwitch_SelectedIndexChanged );
            // 
            // mColumnSwitchName
            // 
            this.mColumnSwitchName.AllowDuplicateText = true;
            this.mColumnSwitchName.AntiAliasedText = false;
            this.mColumnSwitchName.CanCollapseExpand = false;
            this.mColumnSwitchName.CanDrag = true;
            this.mColumnSwitchName.CanEdit = false;
            this.mColumnSwitchName.CanEditMultiSelect = false;
            this.mColumnSwitchName.CanResize = true;
            this.mColumnSwitchName.CanSort = true;
            this.mColumnSwitchName.CheckBoxImage = null;
            this.mColumnSwitchName.CheckBoxImageCount = 5;
            this.mColumnSwitchName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked_Enabled;
            this.mColumnSwitchName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitchName.CollapseExpandImage = null;
            this.mColumnSwitchName.CollapseExpandImageCount = 2;
            this.mColumnSwitchName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitchName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.MSOffice;
            this.mColumnSwitchName.ColumnImage = null;
            this.mColumnSwitchName.ColumnImageCount = 1;
            this.mColumnSwitchName.ColumnImageCountEx = 1;
            this.mColumnSwitchName.ColumnImageEx = null;
            this.mColumnSwitchName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mColumnSwitchName.Custom = false;
            this.mColumnSwitchName.Disabled = false;
            this.mColumnSwitchName.HasCheckBox = false;
            this.mColumnSwitchName.HasMultiLineText = false;
            this.mColumnSwitchName.HasRadioButton = false;
            this.mColumnSwitchName.HdrColumnImageCount = 1;
            this.mColumnSwitchName.HdrImageIndex = 0;
            this.mColumnSwitchName.HeaderImage = null;
            this.mColumnSwitchName.Hidden = false;
            this.mColumnSwitchName.ImageOffset = 4;
            this.mColumnSwitchName.IntegralHeight = false;
            this.mColumnSwitchName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
            this.mColumnSwitchName.LinkColor = System.Drawing.Color.Blue;
            this.mColumnSwitchName.LinkLabel = false;
            this.mColumnSwitchName.RadioButtonImage = null;
            this.mColumnSwitchName.RadioButtonImageCount = 6;
            this.mColumnSwitchName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitchName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnSwitchName.TagEx = null;
            resources.ApplyResources( this.mColumnSwitchName, "mColumnSwitchName" );
            this.mColumnSwitchName.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mColumnSwitchName.TextEx = "";
            this.mColumnSwitchName.TextWrap = false;
            this.mColumnSwitchName.ToolTip = null;
            this.mColumnSwitchName.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitchName.ValidateValue = false;
            this.mColumnSwitchName.WidthEx = 472;
            // 
            // SelectSwitchPage
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.mListSwitch );
            this.Name = "SelectSwitchPage";
            this.ResumeLayout( false );
        }
		#endregion
        /// <summary>
        /// Single-selection list whose row tags hold the VirtualSwitch objects added by
        /// AddSwitchItem.
        /// </summary>
        private ListViewEx mListSwitch;
        private ColumnHeaderEx mColumnSwitchName;
		#endregion
	}
}
