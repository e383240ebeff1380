/*
 * Shows a virtual NIC's dynamic IPv6 addresses in a list and collects the ones the user removes.
 * The constructor fills the list from the given array and stores each address object in its row's
 * Tag. The Remove button handler copies the selected rows' Tag objects into a separate removal
 * array and then drops those rows. The selection handler enables that button only while at least
 * one row is selected. Callers read RemovedDynamicAddresses once the user is done.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class FormAdvancedVNicIPv6Settings : FormPropertiesBase
   {
      private Vmomi.Host.IpConfig.IpV6AddressArray mDynamicAddresses;
      /// <summary>
      /// Created empty in the constructor and only appended to afterwards, so it is never null once
      /// the form exists.
      /// </summary>
      private Vmomi.Host.IpConfig.IpV6AddressArray mDynamicAddressesMarkForRemoval;

      private IContainer components;
      private Label staticHeaderExplanation;
      private Label mExplanationLabel;
      private EvteTo.CustomControls.PanelEx staticContentPanelEx;
      private EvteTo.CustomControls.ListViewEx mAddressesList;
      private EvteTo.CustomControls.ColumnHeaderEx mAddressHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mPrefixLengthHeader;
      private Button mRemoveAddressButton;

      public Vmomi.Host.IpConfig.IpV6AddressArray RemovedDynamicAddresses
      {
         get
         {
            // Returns the same array the form keeps appending to, not a snapshot, so read it after
            // the dialog has closed.
            return mDynamicAddressesMarkForRemoval;
         }
      }

      public FormAdvancedVNicIPv6Settings(Vmomi.Host.IpConfig.IpV6AddressArray dynamicAddresses, Util.PortGroupType portGroupType)
      {
         InitializeComponent();

         // Port group types not listed here keep whatever label text the resources supplied.
         switch(portGroupType)
         {
            case Util.PortGroupType.ServiceConsole:
               mExplanationLabel.Text = Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.FormAdvancedVNicIPv6Settings.InfoSC");
               break;

            case Util.PortGroupType.vMotion:
               mExplanationLabel.Text = Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.FormAdvancedVNicIPv6Settings.InfoVMK");
               break;
         }

         mDynamicAddressesMarkForRemoval = new Vmomi.Host.IpConfig.IpV6AddressArray();
         mDynamicAddresses = dynamicAddresses;

         // A null array simply leaves the list empty, and the removal array still starts empty.
         if(mDynamicAddresses != null)
         {
            foreach(Vmomi.Host.IpConfig.IpV6Address address in mDynamicAddresses)
            {
               AddListIPv6Address(address);
            }
         }

         mAddressesList.SelectedIndexChanged += mAddressesList_SelectedIndexChanged;
         // The initial state is set here because the handler above runs only on later selection
         // changes.
         mRemoveAddressButton.Enabled = CanRemoveSelectedAddresses();
      }

      private void AddListIPv6Address(Vmomi.Host.IpConfig.IpV6Address address)
      {
         ListViewItem item = mAddressesList.AddItem(address.IpAddress, 0);
         mAddressesList.AddSubItem(item, address.PrefixLength.ToString(), 0);
         // The Tag carries the original address object, so removal can hand it back without
         // parsing the row text.
         item.Tag = address;

         mAddressesList.Items.Add(item);

         mAddressesList.StretchColumnToTextWidth(mAddressHeader, address.IpAddress);
      }

      private void mRemoveAddressButton_Click(object sender, EventArgs e)
      {
         foreach(ListViewItem item in mAddressesList.SelectedItems)
         {
            // Record items we're about to remove to send to the backend as 'to remove'.
            mDynamicAddressesMarkForRemoval.Append((Vmomi.Host.IpConfig.IpV6Address) item.Tag);
            mAddressesList.RemoveItem(item, true);
         }
      }

      private void mAddressesList_SelectedIndexChanged(object sender, EventArgs e)
      {
         mRemoveAddressButton.Enabled = CanRemoveSelectedAddresses();
      }

      private bool CanRemoveSelectedAddresses()
      {
         return mAddressesList.SelectedItems.Count != 0;
      }

      protected override void Dispose(bool disposing)
      {
         if(disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Visual Studio generated code
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvancedVNicIPv6Settings));
         this.staticHeaderExplanation = new System.Windows.Forms.Label();
         this.mExplanationLabel = new System.Windows.Forms.Label();
         this.staticContentPanelEx = new EvteTo.CustomControls.PanelEx();
         this.mRemoveAddressButton = new System.Windows.Forms.Button();
         this.mAddressesList = new EvteTo.CustomControls.ListViewEx();
         this.mAddressHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPrefixLengthHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticContentPanelEx.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticHeaderExplanation
         // 
         resources.ApplyResources(this.staticHeaderExplanation, "staticHeaderExplanation");
         this.staticHeaderExplanation.Name = "staticHeaderExplanation";
         // 
         // mExplanationLabel
         // 
         resources.ApplyResources(this.mExplanationLabel, "mExplanationLabel");
         this.mExplanationLabel.Name = "mExplanationLabel";
         // 
         // staticContentPanelEx
         // 
         this.staticContentPanelEx.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.staticContentPanelEx.Controls.Add(this.mRemoveAddressButton);
         this.staticContentPanelEx.Controls.Add(this.mAddressesList);
         this.staticContentPanelEx.Controls.Add(this.mExplanationLabel);
         this.staticContentPanelEx.Controls.Add(this.staticHeaderExplanation);
         resources.ApplyResources(this.staticContentPanelEx, "staticContentPanelEx");
         this.staticContentPanelEx.Name = "staticContentPanelEx";
         this.staticContentPanelEx.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mRemoveAddressButton
         // 
         resources.ApplyResources(this.mRemoveAddressButton, "mRemoveAddressButton");
         this.mRemoveAddressButton.Name = "mRemoveAddressButton";
         this.mRemoveAddressButton.Click += new System.EventHandler(this.mRemoveAddressButton_Click);
         // 
         // mAddressesList
         // 
         this.mAddressesList.AllowColumnReorder = true;
         this.mAddressesList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mAddressesList.AntiAliasedText = false;
         this.mAddressesList.ApplyMultiSelectionChanges = false;
         this.mAddressesList.AutoResizeVertical = false;
         this.mAddressesList.AutoSizeColumn = false;
         this.mAddressesList.AutoSizeLastCol = false;
         this.mAddressesList.CacheFilteredItems = false;
         this.mAddressesList.CanSelectColumn = true;
         this.mAddressesList.CanSelectSubItem = true;
         this.mAddressesList.CanShowHeaderContextMenu = true;
         this.mAddressesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
         this.mAddressesList.CenterDraw = true;
         this.mAddressesList.ChangeSelectionOnRightClick = true;
         this.mAddressesList.CollapseExpandColumn = null;
         this.mAddressesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mAddressHeader,
            this.mPrefixLengthHeader});
         this.mAddressesList.ColumnsEx.Add(this.mAddressHeader);
         this.mAddressesList.ColumnsEx.Add(this.mPrefixLengthHeader);
         this.mAddressesList.ComboBoxAutoSuggest = false;
         this.mAddressesList.DefaultFilterColumns = null;
         this.mAddressesList.DefaultImageColumn = 0;
         this.mAddressesList.DefaultImageColumnIndex = -1;
         this.mAddressesList.DefaultInlineEditColumnIndex = -1;
         this.mAddressesList.DefaultShowFiltering = false;
         this.mAddressesList.DesignProp = true;
         this.mAddressesList.DisplayMessage = "";
         this.mAddressesList.DoubleBuffer = true;
         this.mAddressesList.DrawGrid = false;
         this.mAddressesList.EnableClipboardCopying = true;
         this.mAddressesList.EnableContextMenu = true;
         this.mAddressesList.EnableDelete = false;
         this.mAddressesList.EnableDrag = true;
         this.mAddressesList.EnableRename = true;
         this.mAddressesList.EnableSetRedraw = true;
         this.mAddressesList.EnableShowInView = false;
         this.mAddressesList.EnableShowInViewColor = false;
         this.mAddressesList.EnableSubitemSelection = false;
         this.mAddressesList.EndDrag = false;
         this.mAddressesList.EndTrack = true;
         this.mAddressesList.EscapeEdit = false;
         resources.ApplyResources(this.mAddressesList, "mAddressesList");
         this.mAddressesList.FullRowSelect = true;
         this.mAddressesList.HasEmbeddedControls = false;
         this.mAddressesList.HasFilterControl = false;
         this.mAddressesList.HeaderColumnsWidthProp = "";
         this.mAddressesList.HeaderControlHeight = 17;
         this.mAddressesList.HeaderControlIntegral = 1;
         this.mAddressesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mAddressesList.InitialExpandState = true;
         this.mAddressesList.InsertItems = false;
         this.mAddressesList.IntegralHeight = false;
         this.mAddressesList.ItemHeight = 17;
         this.mAddressesList.Loading = false;
         this.mAddressesList.MatrixView = false;
         this.mAddressesList.MaxLengthInlineEditing = 80;
         this.mAddressesList.Name = "mAddressesList";
         this.mAddressesList.PropagateCheckboxStates = true;
         this.mAddressesList.RemoveSelectionOnClick = true;
         this.mAddressesList.RemovingItems = false;
         this.mAddressesList.SavePropWhenDestroyed = false;
         this.mAddressesList.SavePropWhenModified = true;
         this.mAddressesList.ShowLines = false;
         this.mAddressesList.SortedColumnProp = "";
         this.mAddressesList.SubitemSelectionIndex = -1;
         this.mAddressesList.TabStop = false;
         this.mAddressesList.TopLevelContextMenu = true;
         this.mAddressesList.UseCompatibleStateImageBehavior = false;
         this.mAddressesList.UseHeaderFont = true;
         this.mAddressesList.UseInitialExpandState = true;
         this.mAddressesList.View = System.Windows.Forms.View.Details;
         // 
         // mAddressHeader
         // 
         this.mAddressHeader.AllowDuplicateText = true;
         this.mAddressHeader.AntiAliasedText = false;
         this.mAddressHeader.CanCollapseExpand = false;
         this.mAddressHeader.CanDrag = true;
         this.mAddressHeader.CanEdit = false;
         this.mAddressHeader.CanEditMultiSelect = false;
         this.mAddressHeader.CanResize = true;
         this.mAddressHeader.CanShowHide = true;
         this.mAddressHeader.CanSort = true;
         this.mAddressHeader.CheckBoxImage = null;
         this.mAddressHeader.CheckBoxImageCount = 5;
         this.mAddressHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mAddressHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.CollapseExpandImage = null;
         this.mAddressHeader.CollapseExpandImageCount = 2;
         this.mAddressHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mAddressHeader.ColumnImage = null;
         this.mAddressHeader.ColumnImageCount = 1;
         this.mAddressHeader.ColumnImageCountEx = 1;
         this.mAddressHeader.ColumnImageEx = null;
         this.mAddressHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.None;
         this.mAddressHeader.Custom = false;
         this.mAddressHeader.Disabled = false;
         this.mAddressHeader.HasCheckBox = false;
         this.mAddressHeader.HasMultiLineText = false;
         this.mAddressHeader.HasRadioButton = false;
         this.mAddressHeader.HdrColumnImageCount = 1;
         this.mAddressHeader.HdrImageIndex = 0;
         this.mAddressHeader.HeaderImage = null;
         this.mAddressHeader.Hidden = false;
         this.mAddressHeader.ImageOffset = 4;
         this.mAddressHeader.IntegralHeight = false;
         this.mAddressHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mAddressHeader.LinkColor = System.Drawing.Color.Blue;
         this.mAddressHeader.LinkLabel = false;
         this.mAddressHeader.RadioButtonImage = null;
         this.mAddressHeader.RadioButtonImageCount = 6;
         this.mAddressHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.Selected = false;
         this.mAddressHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAddressHeader.TagEx = null;
         resources.ApplyResources(this.mAddressHeader, "mAddressHeader");
         this.mAddressHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mAddressHeader.TextEx = "";
         this.mAddressHeader.TextWrap = false;
         this.mAddressHeader.ToolTip = null;
         this.mAddressHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.ValidateValue = false;
         this.mAddressHeader.WidthEx = 240;
         // 
         // mPrefixLengthHeader
         // 
         this.mPrefixLengthHeader.AllowDuplicateText = true;
         this.mPrefixLengthHeader.AntiAliasedText = false;
         this.mPrefixLengthHeader.CanCollapseExpand = false;
         this.mPrefixLengthHeader.CanDrag = true;
         this.mPrefixLengthHeader.CanEdit = false;
         this.mPrefixLengthHeader.CanEditMultiSelect = false;
         this.mPrefixLengthHeader.CanResize = true;
         this.mPrefixLengthHeader.CanShowHide = true;
         this.mPrefixLengthHeader.CanSort = true;
         this.mPrefixLengthHeader.CheckBoxImage = null;
         this.mPrefixLengthHeader.CheckBoxImageCount = 5;
         this.mPrefixLengthHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mPrefixLengthHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPrefixLengthHeader.CollapseExpandImage = null;
         this.mPrefixLengthHeader.CollapseExpandImageCount = 2;
         this.mPrefixLengthHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPrefixLengthHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mPrefixLengthHeader.ColumnImage = null;
         this.mPrefixLengthHeader.ColumnImageCount = 1;
         this.mPrefixLengthHeader.ColumnImageCountEx = 1;
         this.mPrefixLengthHeader.ColumnImageEx = null;
         this.mPrefixLengthHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.None;
         this.mPrefixLengthHeader.Custom = false;
         this.mPrefixLengthHeader.Disabled = false;
         this.mPrefixLengthHeader.HasCheckBox = false;
         this.mPrefixLengthHeader.HasMultiLineText = false;
         this.mPrefixLengthHeader.HasRadioButton = false;
         this.mPrefixLengthHeader.HdrColumnImageCount = 1;
         this.mPrefixLengthHeader.HdrImageIndex = 0;
         this.mPrefixLengthHeader.HeaderImage = null;
         this.mPrefixLengthHeader.Hidden = false;
         this.mPrefixLengthHeader.ImageOffset = 4;
         this.mPrefixLengthHeader.IntegralHeight = false;
         this.mPrefixLengthHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mPrefixLengthHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPrefixLengthHeader.LinkLabel = false;
         this.mPrefixLengthHeader.RadioButtonImage = null;
         this.mPrefixLengthHeader.RadioButtonImageCount = 6;
         this.mPrefixLengthHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPrefixLengthHeader.Selected = false;
         this.mPrefixLengthHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPrefixLengthHeader.TagEx = null;
         resources.ApplyResources(this.mPrefixLengthHeader, "mPrefixLengthHeader");
         this.mPrefixLengthHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mPrefixLengthHeader.TextEx = "";
         this.mPrefixLengthHeader.TextWrap = false;
         this.mPrefixLengthHeader.ToolTip = null;
         this.mPrefixLengthHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPrefixLengthHeader.ValidateValue = false;
         this.mPrefixLengthHeader.WidthEx = 143;
         // 
         // FormAdvancedVNicIPv6Settings
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.staticContentPanelEx);
         this.Name = "FormAdvancedVNicIPv6Settings";
         this.ShowInTaskbar = false;
         this.Controls.SetChildIndex(this.staticContentPanelEx, 0);
         this.staticContentPanelEx.ResumeLayout(false);
         this.staticContentPanelEx.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
