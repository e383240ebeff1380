namespace VpxClient.VMConfig.HWzInternals
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using VpxClient.Common.ControlBinding;
   using VpxClient.Common.Localization;
   using VpxClientCommon.Util;

   using Vmomi;
   using static Vmomi.Host.DatastoreBrowser;
   using Vmomi.Vm;
   using Vmomi.Vm.Device;

   /// <summary>
   /// Lets the user put a new disk or CD drive on the IDE or SCSI bus and pick its node. The state
   /// is bound to a BusDeviceBuilder passed to Attach.
   /// </summary>
   internal class VirtualDeviceNodesControl : System.Windows.Forms.UserControl
   {
      private ControlBinder mControlBinder = new ControlBinder();
      private IComboBoxBinder mIdeComboBoxBinder;
      private IComboBoxBinder mScsiComboBoxBinder;
      private BusDeviceBuilder mBusBuilder;

      private Size mOriginalSize;
      private Size mSmallSize;

      private Type mVirtualIDEControllerType = typeof(VirtualIDEController);
      private Type mVirtualSCSIControllerType = typeof(VirtualSCSIController);

      private System.Windows.Forms.GroupBox staticGroupBoxVirtualNodes;
      private System.Windows.Forms.ComboBox mComboBoxIdeNodes;
      private System.Windows.Forms.ComboBox mComboBoxScsiNodes;
      private System.Windows.Forms.RadioButton mRadioButtonUseIde;
      private System.Windows.Forms.RadioButton mRadioButtonUseScsi;

      /// Required designer variable.
      private System.ComponentModel.Container components = null;

      public VirtualDeviceNodesControl()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // The sizes are taken after InitializeComponent so they reflect the resource layout. The
         // small size drops one combo row plus 10 pixels; for example, a 21-pixel combo makes the
         // control 31 pixels shorter.
         mOriginalSize = this.Size;
         mSmallSize = mOriginalSize;
         mSmallSize.Height -= mComboBoxIdeNodes.Size.Height + 10;
      }

      public void Attach(BusDeviceBuilder busBuilder)
      {
         VpxDebug.Assert(null != busBuilder);
         // Without a builder nothing is bound. The Enable methods assert that a builder is set.
         if (null==busBuilder)
         {
             return;
         }

         mBusBuilder = busBuilder;
         VpxDebug.Assert(null != mControlBinder);
         if (null==mControlBinder)
         {
             mControlBinder = new ControlBinder();
         }

         // Bindings from any earlier Attach are dropped before the new ones are made.
         mControlBinder.UnbindAll();

         //
         // Set the Tag property of controls to what technology they represent
         //
         mRadioButtonUseIde.Tag = BusDeviceBuilder.Buses.IDE;
         // The Tags give each radio button its bus value, which the BusSwitch binding works with.
         mRadioButtonUseScsi.Tag = BusDeviceBuilder.Buses.SCSI;

         // No pre-selection for nodes combo box when initializing since we wait what the software
         // recommandation will be before setting the combox box default value
         mComboBoxScsiNodes.SelectedIndex = -1;
         // The combos are cleared before binding so they hold no selection until a recommendation
         // is applied.
         mComboBoxIdeNodes.SelectedIndex = -1;

         mScsiComboBoxBinder = mControlBinder.Bind(busBuilder.GetScsiVirtualNodes(), mComboBoxScsiNodes);
         mIdeComboBoxBinder = mControlBinder.Bind(busBuilder.GetIdeVirtualNodes(), mComboBoxIdeNodes);
         mControlBinder.Bind(busBuilder.BusSwitch, new RadioButton[] { mRadioButtonUseIde, mRadioButtonUseScsi });

         // Both binders reject a node that the builder reports as invalid.
         mIdeComboBoxBinder.Validating += new CancelEventHandler(this.mIdeComboBoxBinder_Validating);
         mScsiComboBoxBinder.Validating += new CancelEventHandler(this.mScsiComboBoxBinder_Validating);
      }

      // the controls that need to be shrinked are:
      // - the radio button of the bus - not visible
      // - the combox control               - not visible
      // we have to make sure they are not visible
      private void UpdateControlSize(bool isIde, bool isScsi)
      {
         // if only one of IDE and SCSI is visible, we need to shrink down the controls
         if ((isIde ^ isScsi))
         {
            // When only IDE remains, its controls move into the SCSI slot so the single row sits
            // inside the smaller size.
            if (!isScsi)
            {
               // make sure they are in the right position
               this.mRadioButtonUseIde.Location = this.mRadioButtonUseScsi.Location;
               this.mComboBoxIdeNodes.Location = this.mComboBoxScsiNodes.Location;
            }

            // make the user control smaller since there is only one choice
            this.Size = mSmallSize;

         }
         else
         {
            // restore the original size
            this.Size = mOriginalSize;
         }
      }

      // enable CD controls based-on what the builder can do
      public void EnableCdControls()
      {
         VpxDebug.Assert(null != mBusBuilder);

         // CD drives always recommend IDE. UpdateControlState falls back to SCSI when IDE is
         // unsupported.
         BusDeviceBuilder.Buses recommendedToCheck = BusDeviceBuilder.Buses.IDE;
         UpdateControlState(mBusBuilder.IdeSupported, mBusBuilder.ScsiSupported, recommendedToCheck);
      }

      // enable disk controls based-on what the builder can do
      public void EnableDiskControls(VmDiskInfo vmDiskInfo)
      {
         VpxDebug.Assert(null != mBusBuilder);

         bool isScsi = mBusBuilder.ScsiSupported;
         bool isIde = mBusBuilder.IdeSupported;

         BusDeviceBuilder.Buses recommendedToCheck = BusDeviceBuilder.Buses.None;
         if (null != vmDiskInfo && null != vmDiskInfo.ControllerType)
         {
            // A disk with a known controller type is fixed to that bus. The other bus is turned
            // off and this one is recommended.
            if (vmDiskInfo.ControllerType.IsAssignableFrom(mVirtualIDEControllerType) || vmDiskInfo.ControllerType.BaseType.IsAssignableFrom(mVirtualIDEControllerType))
            {
               isScsi = false;
               recommendedToCheck = BusDeviceBuilder.Buses.IDE;
            }
            else if (vmDiskInfo.ControllerType.IsAssignableFrom(mVirtualSCSIControllerType) || vmDiskInfo.ControllerType.BaseType.BaseType.IsAssignableFrom(mVirtualSCSIControllerType))
            {
               isIde = false;
               recommendedToCheck = BusDeviceBuilder.Buses.SCSI;
            }
         }
         else
         {
            // Without a controller type, the guest OS's recommended controller decides. If there
            // is no descriptor, the recommendation stays None and the default-case assertion
            // fires.
            GuestOsDescriptor guestOsDescriptor = mBusBuilder.VirtualContext.GetGuestOsDescriptor();
            if (null != guestOsDescriptor)
            {
               // check IDE flag
               if (guestOsDescriptor.RecommendedDiskController.IsAssignableFrom(mVirtualIDEControllerType))
               {
                  recommendedToCheck = BusDeviceBuilder.Buses.IDE;
               }
               else
               {
                  recommendedToCheck = BusDeviceBuilder.Buses.SCSI;
               }
            }
         }

         // update controls
         UpdateControlState(isIde, isScsi, recommendedToCheck);
      }

      // helper function to update control state
      private void UpdateControlState(bool isIde, bool isScsi, BusDeviceBuilder.Buses recommendedToCheck)
      {
         // check what the recommended bus to insert the new node
         switch (recommendedToCheck)
         {
            // if the recommended bus can't be supported by the VM, SCSI node will be selected
            case BusDeviceBuilder.Buses.IDE:
               // Checked follows node availability, so a bus with no free node leaves its button
               // unchecked.
               if (isIde)
               {
                  mRadioButtonUseIde.Checked = mBusBuilder.NodeAvailableIDE;
               }
               else
               {
                  mRadioButtonUseScsi.Checked = mBusBuilder.NodeAvailableSCSI;
               }
               break;
            case BusDeviceBuilder.Buses.SCSI:
               mRadioButtonUseScsi.Checked = mBusBuilder.NodeAvailableSCSI;
               break;
            default:
               VpxDebug.Assert(recommendedToCheck != BusDeviceBuilder.Buses.None, "checkRecommendedBus should be always != None");
               break;
         }

         // disable or enable RadioButton and comboboxes
         mRadioButtonUseScsi.Enabled = mComboBoxScsiNodes.Enabled = isScsi && mBusBuilder.NodeAvailableSCSI;
         mRadioButtonUseIde.Enabled = mComboBoxIdeNodes.Enabled = isIde && mBusBuilder.NodeAvailableIDE;

         mRadioButtonUseScsi.Visible = mComboBoxScsiNodes.Visible = isScsi;
         mRadioButtonUseIde.Visible = mComboBoxIdeNodes.Visible = isIde;
         // When only one bus remains, its radio button is hidden because there is nothing to
         // choose. Its combo stays visible.
         if (!isScsi)
         {
            mRadioButtonUseIde.Visible = false;
         }

         if (!isIde)
         {
            mRadioButtonUseScsi.Visible = false;
         }

         // this method will check if IDE or SCSI is not visible, if yes, do appropriate
         // changes to shrink down the control size
         // - if only one of them is true, need to shrink the control
         // - otherwise, resume the control size to original size
         UpdateControlSize(isIde, isScsi);

         // Setting Checked to the value it already holds raises no CheckedChanged, so the combos
         // are refreshed here explicitly.
         UpdateVirtualNodeCombos();

         if (!isIde && !isScsi)
         {
             VpxDebug.Assert(false, "IDE and SCSI controllers are not supported.");
         }
      }

      private void mScsiComboBoxBinder_Validating(object sender, CancelEventArgs e)
      {
         bool valid = ValidateVirtualNode(mComboBoxScsiNodes);

         if (false == valid)
         {
            e.Cancel = true;
         }
      }

      private void mIdeComboBoxBinder_Validating(object sender, CancelEventArgs e)
      {
         bool valid = ValidateVirtualNode(mComboBoxIdeNodes);

         if (false == valid)
         {
            e.Cancel = true;
         }
      }

      private bool ValidateVirtualNode(ComboBox comboBox )
      {
         // check virtual node of the device is already been used
         string errMessage = string.Empty;
         Object obj = comboBox.SelectedItem;
         // With no builder attached, any node passes. A rejected node shows the builder's message
         // in an error dialog.
         if (null != mBusBuilder && false == mBusBuilder.ValidateVirtualNode(obj, out errMessage))
         {
            string errDescription = string.Format(Resource.GetString("Scsi.ScsiDevicePage.BusNode"), errMessage);
            string errTitle = Resource.GetString("Scsi.ScsiDevicePage.DeviceNode");
            Dialogs.ShowError(errDescription, errTitle);

            return false;
         }

         return true;
      }

      private void mRadioButtonUseScsi_CheckedChanged(object sender, System.EventArgs e)
      {
         UpdateVirtualNodeCombos();
      }

      private void mRadioButtonUseIde_CheckedChanged(object sender, System.EventArgs e)
      {
         UpdateVirtualNodeCombos();
      }

      private void UpdateVirtualNodeCombos()
      {
         // Only the combo of the checked bus is enabled, and only when that bus has a free node.
         // If neither button is checked, the IDE branch applies.
         if (this.mRadioButtonUseScsi.Checked)
         {
            this.mComboBoxScsiNodes.Enabled = mBusBuilder.NodeAvailableSCSI;
            this.mComboBoxIdeNodes.Enabled = false;
         }
         else
         {
            this.mComboBoxScsiNodes.Enabled = false;
            this.mComboBoxIdeNodes.Enabled = mBusBuilder.NodeAvailableIDE;
         }
      }

      /// Clean up any resources being used.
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

      // This method is generated by designer, please don't change it
      #region Component Designer generated code
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualDeviceNodesControl));
         this.staticGroupBoxVirtualNodes = new System.Windows.Forms.GroupBox();
         this.mComboBoxIdeNodes = new System.Windows.Forms.ComboBox();
         this.mComboBoxScsiNodes = new System.Windows.Forms.ComboBox();
         this.mRadioButtonUseIde = new System.Windows.Forms.RadioButton();
         this.mRadioButtonUseScsi = new System.Windows.Forms.RadioButton();
         this.staticGroupBoxVirtualNodes.SuspendLayout();
         this.SuspendLayout();
         //
         // staticGroupBoxVirtualNodes
         //
         this.staticGroupBoxVirtualNodes.Controls.Add(this.mComboBoxIdeNodes);
         this.staticGroupBoxVirtualNodes.Controls.Add(this.mComboBoxScsiNodes);
         this.staticGroupBoxVirtualNodes.Controls.Add(this.mRadioButtonUseIde);
         this.staticGroupBoxVirtualNodes.Controls.Add(this.mRadioButtonUseScsi);
         resources.ApplyResources(this.staticGroupBoxVirtualNodes, "staticGroupBoxVirtualNodes");
         this.staticGroupBoxVirtualNodes.Name = "staticGroupBoxVirtualNodes";
         this.staticGroupBoxVirtualNodes.TabStop = false;
         //
         // mComboBoxIdeNodes
         //
         resources.ApplyResources(this.mComboBoxIdeNodes, "mComboBoxIdeNodes");
         this.mComboBoxIdeNodes.Name = "mComboBoxIdeNodes";
         //
         // mComboBoxScsiNodes
         //
         resources.ApplyResources(this.mComboBoxScsiNodes, "mComboBoxScsiNodes");
         this.mComboBoxScsiNodes.Name = "mComboBoxScsiNodes";
         //
         // mRadioButtonUseIde
         //
         resources.ApplyResources(this.mRadioButtonUseIde, "mRadioButtonUseIde");
         this.mRadioButtonUseIde.Name = "mRadioButtonUseIde";
         this.mRadioButtonUseIde.TabStop = true;
         this.mRadioButtonUseIde.CheckedChanged += new System.EventHandler(this.mRadioButtonUseIde_CheckedChanged);
         //
         // mRadioButtonUseScsi
         //
         resources.ApplyResources(this.mRadioButtonUseScsi, "mRadioButtonUseScsi");
         this.mRadioButtonUseScsi.Name = "mRadioButtonUseScsi";
         this.mRadioButtonUseScsi.TabStop = true;
         this.mRadioButtonUseScsi.CheckedChanged += new System.EventHandler(this.mRadioButtonUseScsi_CheckedChanged);
         //
         // VirtualDeviceNodesControl
         //
         this.Controls.Add(this.staticGroupBoxVirtualNodes);
         this.Name = "VirtualDeviceNodesControl";
         resources.ApplyResources(this, "$this");
         this.staticGroupBoxVirtualNodes.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
   }

}
