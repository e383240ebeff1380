/*
 * Shows the host's USB devices in a two-column list (description and connection state) and keeps
 * the list's selection in step with the builder's single-selection binding. AttachDeviceBuilder
 * fills the list and preselects the binding's current item. Each row carries its UsbInfo in Tag,
 * so every selection change in the list writes that object back to the binding.
 */
namespace VpxClient.VMConfig.HWzInternals.UsbDevice
{
   using System;
   using System.Drawing;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Windows.Forms;
   using EvteTo.CustomControls;
   using VpxClient.Common.ControlBinding;
   using VpxClient.Common.Localization;
   using Vmomi;
   using static Vmomi.Host.DatastoreBrowser;
   using Vmomi.Vm;
   using Vmomi.Vm.Device;
   using QuabeVia;

   // This control is used to display a list of available USB devices on the host
   // and the device that has been used to create a new USB device will be flagged
   // with = <available> and the user can choose this <available> device
   //
   // this controls will be created for new VM or modification of existing
   // VM
   internal class UserControlUsbDeviceList : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Resource key looked up through Resource.GetString for the connection column of devices
      /// that are free to use.
      /// </summary>
      private const string TEXT_AVAILABLE = "UsbDevice.UserControlUsbDeviceList.available";
      private UsbDeviceBuilder mUSBDeviceBuilder;
      // Required designer variable.
      private System.ComponentModel.IContainer components = null;
      private EvteTo.CustomControls.ListViewEx mListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExDevice;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExConnection;

      public UserControlUsbDeviceList()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
      }


      //
      // Attach a USB device builder to this user control
      //
      public void AttachDeviceBuilder(UsbDeviceBuilder deviceBuilder)
      {
         // The builder is dereferenced right away by CreateListViewItems, so a null here fails in
         // the next call.
         VpxDebug.Assert(null != deviceBuilder);
         mUSBDeviceBuilder = deviceBuilder;
         CreateListViewItems();
      }

      //
      // Create ListViewItem according to the usb devices in the mUsbDeviceBuilder
      // and add those items into listViewEx
      //
      private void CreateListViewItems()
      {
         // A null binding leaves the list empty rather than failing.
         ISingleSelection usbDeviceListBinding = mUSBDeviceBuilder.UsbDeviceList;
         if (null != usbDeviceListBinding)
         {
            // The binding's current selection is read before the loop so the matching row can be
            // marked selected as it is added.
            UsbInfo selectedUsbInfo = usbDeviceListBinding.SelectedItem as UsbInfo;

            foreach (UsbInfo usbInfo in usbDeviceListBinding)
            {
               ListViewItem item = CreateListViewItem(usbInfo);
               this.mListViewEx.Items.Add(item);
               if (selectedUsbInfo == usbInfo)
               {
                   item.Selected = true;
               }
            }
         }
      }

      /// <summary>
      /// Builds one row: the device description in the first column and its connection text in the
      /// second.
      /// </summary>
      private ListViewItem CreateListViewItem(UsbInfo usbInfo)
      {
         string description = string.Empty;
         if (null != usbInfo)
         {
            description = usbInfo.Description;
         }

         // Stays empty when a summary exists without a config name, or when the attached device's
         // VM cannot be found.
         string availableString = string.Empty;
         // if it is a active usb device on the host, which means this VM already has a
         // usb device attached. But in MO, it returns a null to real MO,
         // we need to query it.
         if (null == usbInfo.Summary)
         {
            // With no summary, a device already attached locally shows the current VM's inventory
            // name; any other device shows the localized available text.
            if (mUSBDeviceBuilder.IsLocalUSBAttached(usbInfo.PhysicalPath))
            {
               // get the name of the VM
               VirtualMachine vm = mUSBDeviceBuilder.VirtualContext.GetVirtualMachine();
               if (null != vm)
               {
                  availableString = vm.Service.Inventory.GetName(vm);
               }
            }
            else
            {
               availableString = Resource.GetString(TEXT_AVAILABLE);
            }
         }
         else
         {
            // Both Config and Name are checked so a partial summary leaves the column blank
            // instead of throwing.
            if (null != usbInfo.Summary.Config && null != usbInfo.Summary.Config.Name)
            {
               availableString = usbInfo.Summary.Config.Name;
            }
         }

         // create ListViewItem based-on what has been found
         ListViewItem item = new ListViewItem();
         item.Text = description;
         item.SubItems.Add(availableString);
         // Tag links the row back to its UsbInfo, which UpdateSelectedItem reads.
         item.Tag = usbInfo;

         return item;

      }

      private void UpdateSelectedItem()
      {

         UsbInfo selectedUsbInfo = null;
         // Only a single selected row counts; zero or several selected rows set the binding's
         // selection to null.
         if (1 == mListViewEx.SelectedItems.Count)
         {
            selectedUsbInfo = mListViewEx.SelectedItems[0].Tag as UsbInfo;
         }

         mUSBDeviceBuilder.UsbDeviceList.SelectedItem = selectedUsbInfo;
      }

      /// <summary>
      /// Wired to the list in InitializeComponent, so each selection change in the list reaches the
      /// builder.
      /// </summary>
      private void mListViewEx_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         UpdateSelectedItem();
      }


      /// Clean up any resources being used.
      protected override void Dispose( bool disposing )
      {
         // Only an explicit dispose frees the designer container; a finalizer call goes straight
         // to the base class.
         if( disposing )
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      // This method is generated by designer, please don't change it
      #region Component Designer generated code
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlUsbDeviceList));
         this.mListViewEx = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHeaderExDevice = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExConnection = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();

         //
         // mListViewEx
         //
         this.mListViewEx.AntiAliasedText = false;
         this.mListViewEx.ApplyMultiSelectionChanges = false;
         this.mListViewEx.AutoResizeVertical = false;
         this.mListViewEx.AutoSizeLastCol = false;
         this.mListViewEx.CacheFilteredItems = false;
         this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mListViewEx.CenterDraw = true;
         this.mListViewEx.ChangeSelectionOnRightClick = true;
         this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.mColumnHeaderExDevice,
                                                                                       this.mColumnHeaderExConnection});
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExDevice);
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExConnection);
         this.mListViewEx.DefaultFilterColumns = null;
         this.mListViewEx.DefaultImageColumn = 0;
         this.mListViewEx.DefaultImageColumnIndex = -1;
         this.mListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mListViewEx.DefaultShowFiltering = false;
         this.mListViewEx.DesignProp = true;
         this.mListViewEx.DisplayMessage = "";
         resources.ApplyResources(this.mListViewEx, "mListViewEx");
         this.mListViewEx.DoubleBuffer = true;
         this.mListViewEx.DrawGrid = false;
         this.mListViewEx.EnableContextMenu = true;
         this.mListViewEx.EnableDelete = false;
         this.mListViewEx.EnableDrag = true;
         this.mListViewEx.EnableRename = true;
         this.mListViewEx.EnableSetRedraw = true;
         this.mListViewEx.EnableShowInView = false;
         this.mListViewEx.EnableShowInViewColor = false;
         this.mListViewEx.EnableSubitemSelection = false;
         this.mListViewEx.EndDrag = false;
         this.mListViewEx.EndTrack = false;
         this.mListViewEx.EscapeEdit = false;
         this.mListViewEx.FullRowSelect = true;
         this.mListViewEx.HasEmbeddedControls = false;
         this.mListViewEx.HeaderColumnsWidthProp = "";
         this.mListViewEx.HeaderControlHeight = 17;
         this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListViewEx.InitialExpandState = true;
         this.mListViewEx.InsertItems = false;
         this.mListViewEx.IntegralHeight = false;
         this.mListViewEx.ItemHeight = 17;
         this.mListViewEx.Loading = false;
         this.mListViewEx.MaxLengthInlineEditing = 80;
         this.mListViewEx.Name = "mListViewEx";
         this.mListViewEx.RemovingItems = false;
         this.mListViewEx.SavePropWhenDestroyed = false;
         this.mListViewEx.SavePropWhenModified = true;
         this.mListViewEx.ShowLines = false;
         this.mListViewEx.SortedColumnProp = "";
         this.mListViewEx.SubitemSelectionIndex = -1;
         this.mListViewEx.UseCompatibleStateImageBehavior = false;
         this.mListViewEx.UseHeaderFont = true;
         this.mListViewEx.UseInitialExpandState = true;
         this.mListViewEx.View = System.Windows.Forms.View.Details;
         this.mListViewEx.SelectedIndexChanged += new System.EventHandler(mListViewEx_SelectedIndexChanged);

         //
         // mColumnHeaderExDevice
         //
         this.mColumnHeaderExDevice.AllowDuplicateText = true;
         this.mColumnHeaderExDevice.AntiAliasedText = false;
         this.mColumnHeaderExDevice.CanCollapseExpand = false;
         this.mColumnHeaderExDevice.CanDrag = true;
         this.mColumnHeaderExDevice.CanEdit = false;
         this.mColumnHeaderExDevice.CanResize = true;
         this.mColumnHeaderExDevice.CanSort = true;
         this.mColumnHeaderExDevice.CheckBoxImage = null;
         this.mColumnHeaderExDevice.CheckBoxImageCount = 5;
         this.mColumnHeaderExDevice.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CS_DEFAULT;
         this.mColumnHeaderExDevice.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDevice.CollapseExpandImage = null;
         this.mColumnHeaderExDevice.CollapseExpandImageCount = 2;
         this.mColumnHeaderExDevice.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDevice.ColumnImage = null;
         this.mColumnHeaderExDevice.ColumnImageCount = 1;
         this.mColumnHeaderExDevice.ColumnImageCountEx = 1;
         this.mColumnHeaderExDevice.ColumnImageEx = null;
         this.mColumnHeaderExDevice.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.mColumnHeaderExDevice.Custom = false;
         this.mColumnHeaderExDevice.Disabled = false;
         this.mColumnHeaderExDevice.HasCheckBox = false;
         this.mColumnHeaderExDevice.HasMultiLineText = false;
         this.mColumnHeaderExDevice.HasRadioButton = false;
         this.mColumnHeaderExDevice.HdrColumnImageCount = 1;
         this.mColumnHeaderExDevice.HdrImageIndex = 0;
         this.mColumnHeaderExDevice.HeaderImage = null;
         this.mColumnHeaderExDevice.Hidden = false;
         this.mColumnHeaderExDevice.ImageOffset = 4;
         this.mColumnHeaderExDevice.IntegralHeight = false;
         this.mColumnHeaderExDevice.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderExDevice.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExDevice.LinkLabel = false;
         this.mColumnHeaderExDevice.RadioButtonImage = null;
         this.mColumnHeaderExDevice.RadioButtonImageCount = 4;
         this.mColumnHeaderExDevice.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDevice.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.mColumnHeaderExDevice, "mColumnHeaderExDevice");
         this.mColumnHeaderExDevice.TextBoxType = EvteTo.CustomControls.TextBoxType.CT_TEXT;
         this.mColumnHeaderExDevice.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDevice.ValidateValue = false;
         this.mColumnHeaderExDevice.WidthEx = 225;

         //
         // mColumnHeaderExConnection
         //
         this.mColumnHeaderExConnection.AllowDuplicateText = true;
         this.mColumnHeaderExConnection.AntiAliasedText = false;
         this.mColumnHeaderExConnection.CanCollapseExpand = false;
         this.mColumnHeaderExConnection.CanDrag = true;
         this.mColumnHeaderExConnection.CanEdit = false;
         this.mColumnHeaderExConnection.CanResize = true;
         this.mColumnHeaderExConnection.CanSort = true;
         this.mColumnHeaderExConnection.CheckBoxImage = null;
         this.mColumnHeaderExConnection.CheckBoxImageCount = 5;
         this.mColumnHeaderExConnection.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CS_DEFAULT;
         this.mColumnHeaderExConnection.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExConnection.CollapseExpandImage = null;
         this.mColumnHeaderExConnection.CollapseExpandImageCount = 2;
         this.mColumnHeaderExConnection.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExConnection.ColumnImage = null;
         this.mColumnHeaderExConnection.ColumnImageCount = 1;
         this.mColumnHeaderExConnection.ColumnImageCountEx = 1;
         this.mColumnHeaderExConnection.ColumnImageEx = null;
         this.mColumnHeaderExConnection.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.mColumnHeaderExConnection.Custom = false;
         this.mColumnHeaderExConnection.Disabled = false;
         this.mColumnHeaderExConnection.HasCheckBox = false;
         this.mColumnHeaderExConnection.HasMultiLineText = false;
         this.mColumnHeaderExConnection.HasRadioButton = false;
         this.mColumnHeaderExConnection.HdrColumnImageCount = 1;
         this.mColumnHeaderExConnection.HdrImageIndex = 0;
         this.mColumnHeaderExConnection.HeaderImage = null;
         this.mColumnHeaderExConnection.Hidden = false;
         this.mColumnHeaderExConnection.ImageOffset = 4;
         this.mColumnHeaderExConnection.IntegralHeight = false;
         this.mColumnHeaderExConnection.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderExConnection.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExConnection.LinkLabel = false;
         this.mColumnHeaderExConnection.RadioButtonImage = null;
         this.mColumnHeaderExConnection.RadioButtonImageCount = 4;
         this.mColumnHeaderExConnection.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExConnection.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.mColumnHeaderExConnection, "mColumnHeaderExConnection");
         this.mColumnHeaderExConnection.TextBoxType = EvteTo.CustomControls.TextBoxType.CT_TEXT;
         this.mColumnHeaderExConnection.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExConnection.ValidateValue = false;
         this.mColumnHeaderExConnection.WidthEx = 217;

         //
         // UserControlUsbDeviceList
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mListViewEx);
         this.Name = "UserControlUsbDeviceList";
         this.ResumeLayout(false);
      }
      #endregion

   }
}
