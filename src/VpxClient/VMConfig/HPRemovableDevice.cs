/*
 * Hardware page for devices that can be connected and disconnected, adding a group box with a
 * Connected checkbox and a Start-connected checkbox on top of HardwarePage. Activate works out
 * whether a remote-backed device is connected and fills the checkboxes through
 * UpdateConnectionControls while mIsActivated is false. It then sets that flag, so only later user
 * clicks are copied into mDevice.Connectable and reported with MarkDirty. MaybeDisableControls
 * enables or disables controls from the VM power state, the connection privilege, the backing type
 * and whether the device is being added. NotReallyConnectable turns all connection handling off
 * and makes HotEditable false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.VMConfig 
{
   public class HPRemovableDevice : VpxClient.VMConfig.HardwarePage
   {
      #region Fields

      //------------------------------------------------------------------------
      // Controls
      //------------------------------------------------------------------------
      #region Controls
      protected System.Windows.Forms.GroupBox mGrpConnectable;
      protected System.Windows.Forms.CheckBox mChkStartConnected;
      protected System.Windows.Forms.CheckBox mChkConnected;
      #endregion
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// True when the device has remote backing and is connected; set in Activate and shown in the
      /// Connected checkbox.
      /// </summary>
      protected bool mRemoteConnected;
      /// <summary>
      /// Set only by NotReallyConnectable; once true, the connection handlers and
      /// UpdateConnectionControls return at once.
      /// </summary>
      protected bool mNotReallyConnectable;
      #endregion
      #region methods
      
      public HPRemovableDevice()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }
      
      public HPRemovableDevice( VpxClient.VMConfig.ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device ) 
      : base ( ce, device )
      {
         InitializeComponent();
      }
      
      #endregion
      #region properties
      
      /// <summary>
      /// We are editable, but MaybeDisableControls
      /// may not have been called yet.
      /// </summary>
      public override bool HotEditable
      {
         get
         {
            return !this.mNotReallyConnectable;
         }
      }

      #endregion

      public override void CheckPrivileges()
      {
         base.CheckPrivileges();
      }

      protected void DisableOtherControls()
      {
         // Only direct children are visited; the two checkboxes sit inside mGrpConnectable, so
         // skipping the group box leaves them as they were.
         foreach ( System.Windows.Forms.Control ctl in this.Controls )
         {
            // disable everything except connectivity controls.
            if ( ctl != this.mGrpConnectable
               && ctl != this.mChkConnected 
               && ctl != this.mChkStartConnected )
            {
               ctl.Enabled = false;
            }
         }
      }

      protected override void MaybeDisableControls()
      {
         // A device that is not connectable, or a suspended VM, gets only the base class handling
         // and skips the connection rules below.
         if ( this.mNotReallyConnectable 
             || this.mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.suspended )
         {
            base.MaybeDisableControls();
            return;
         }

         if ( HardwarePage.DeviceStatus.Underprivileged == this.mStatus )
         {
            // disable everything except connectivity controls.
            DisableOtherControls();
         }
         else if ( Vmomi.VirtualMachine.PowerState.poweredOn == this.mCE.VMPowerState )
         {
            // A remote-backed device that is connected on a powered-on VM has its other settings
            // locked as well.
            if (this.mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo)
            {
               if (this.mDevice.Connectable.Connected == true)
               {
                  DisableOtherControls();
               }
            }
         }

         bool isNew = false;
         // if Device.BeingAdded, we always know the op is 'Added'.
         DeviceTagObject tagObj = this.mToken as DeviceTagObject;
         if ( tagObj != null  )
         {
            isNew = ( tagObj.op == DeviceOp.Added );
         }


         // Permission to connect/disconnect is checked for these devices.
         if ( false == this.mCE.Privileges.DeviceConnection )
         {
            this.mGrpConnectable.Enabled = false;
         }
         else if ( Vmomi.VirtualMachine.PowerState.poweredOff == this.mCE.VMPowerState )
         {
            this.mChkConnected.Enabled = false;
         }
         else 
         {
            VpxDebug.Assert(Vmomi.VirtualMachine.PowerState.poweredOn == this.mCE.VMPowerState);

            if ( isNew )
            {
               // can't hot-connect something not yet added to VM.
               this.mChkConnected.Enabled = false;
            }

            if ( this.mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo)
            {
               if ( this.mDevice.Connectable.Connected == true )
               {
                  this.mGrpConnectable.Enabled = false;
               }
            }
         }
      }

      public override void Activate (object token)
      {
         base.Activate(token);

         // Cleared while the checkboxes are filled, because setting Checked calls the
         // CheckedChanged handlers, which would otherwise write the values back and mark the page
         // dirty.
         this.mIsActivated = false;
         this.mRemoteConnected = this.mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo 
                                 && this.mDevice.Connectable.Connected;

         UpdateConnectionControls();

         this.mIsActivated = true;
      }

      protected void NotReallyConnectable()
      {
         this.mNotReallyConnectable = true;
         this.mGrpConnectable.Enabled = false;
      }

      protected void UpdateConnectionControls()
      {
         if ( this.mNotReallyConnectable )
         {
            return;
         }

         bool isNew = false;
         // if Device.BeingAdded, we always know the op is 'Added'.
         DeviceTagObject tagObj = this.mToken as DeviceTagObject;
         if ( tagObj != null  )
         {
            isNew = ( tagObj.op == DeviceOp.Added );
         }

         // Remote-backed devices: Connected is read-only and shows mRemoteConnected, its text
         // names this client when the device key appears in mCE.ClientConnections and another
         // client otherwise, and start-connected is forced off and disabled.
         if ( this.mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo )
         {
            this.mChkConnected.Enabled = false;
            this.mChkConnected.Checked = this.mRemoteConnected;

            if ( this.mRemoteConnected )
            {
               this.mChkConnected.Text = Common.Localization.Resource.GetString("VMConfig.HPRemovableDevice.AnotherClient");
               foreach ( string key in this.mCE.ClientConnections )
               {
                  if ( key == this.mDevice.Key.ToString() )
                  {
                     this.mChkConnected.Text = Common.Localization.Resource.GetString("VMConfig.HPRemovableDevice.ThisClient");
                     break;
                  }
               }
            }

            this.mChkStartConnected.Checked = false;
            this.mChkStartConnected.Enabled = false;
         }
         else
         {
            this.mChkStartConnected.Enabled = true;
            this.mChkStartConnected.Checked = this.mDevice.Connectable.StartConnected;

            this.mChkConnected.Text = Common.Localization.Resource.GetString("VMConfig.HPRemovableDevice.Connected");

            if ( Vmomi.VirtualMachine.PowerState.poweredOff != this.mCE.VMPowerState && !isNew )
            {
               // Host-backed, such as CD-ROM or floppy.

               this.mChkConnected.Enabled = true;
               this.mChkConnected.Checked = this.mDevice.Connectable.Connected;            
            }
            else
            {
               // When VM is powered off,
               // "this machine is connected" is meaningless-
               // VM hasn't been powered on to see.

               this.mChkConnected.Enabled = false;
               this.mChkConnected.Checked = false;

            }

         }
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

      /// <summary>
      /// Widens the dropdown to fit the widest item text measured in the box's font and never
      /// narrows it: with DropDownWidth 120 and items measuring 90 and 150 pixels it becomes 150.
      /// Senders other than a ComboBox are ignored, and an exception while measuring is logged with
      /// the width left as it was.
      /// </summary>
      protected void AdjustDropdownWidth(object sender, EventArgs e)
      {
         if (sender is ComboBox)
         {
            ComboBox box = (ComboBox)sender;
            using (Graphics g = box.CreateGraphics())
            {
               try
               {
                  System.Drawing.Font font = box.Font;
                  int width = box.DropDownWidth;
                  string itemText;


                  foreach ( object item in box.Items )
                  {
                     itemText = item.ToString();
                     width = Math.Max( width, 
                            (int) g.MeasureString( itemText, font ).Width );
                  }

                  box.DropDownWidth = width;
               }
               catch (Exception ex)
               {
                  QuabeVia.Utils.Log.Trace(ex, "HPRemovableDevice.AdjustDropdownWidth got an exception");
               }
            }
         }
      }
      #region Windows Form Designer generated code
      // ***********************************************************************
      // Name :  InitializeComponent
      // Description :  Initialize UI components
      // Parameters :  
      // Returns :  void
      // ***********************************************************************
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPRemovableDevice));
         this.mGrpConnectable = new System.Windows.Forms.GroupBox();
         this.mChkStartConnected = new System.Windows.Forms.CheckBox();
         this.mChkConnected = new System.Windows.Forms.CheckBox();
         this.mGrpConnectable.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGrpConnectable
         // 
         this.mGrpConnectable.Controls.Add(this.mChkStartConnected);
         this.mGrpConnectable.Controls.Add(this.mChkConnected);
         resources.ApplyResources(this.mGrpConnectable, "mGrpConnectable");
         this.mGrpConnectable.Name = "mGrpConnectable";
         this.mGrpConnectable.TabStop = false;
         // 
         // mChkStartConnected
         // 
         resources.ApplyResources(this.mChkStartConnected, "mChkStartConnected");
         this.mChkStartConnected.Name = "mChkStartConnected";
         this.mChkStartConnected.CheckedChanged += new System.EventHandler(this.mConnPowerOn_CheckedChanged);
         // 
         // mChkConnected
         // 
         resources.ApplyResources(this.mChkConnected, "mChkConnected");
         this.mChkConnected.Name = "mChkConnected";
         this.mChkConnected.CheckedChanged += new System.EventHandler(this.mConnected_CheckedChanged);
         // 
         // HPRemovableDevice
         // 
         this.Controls.Add(this.mGrpConnectable);
         resources.ApplyResources(this, "$this");
         this.Name = "HPRemovableDevice";
         this.mGrpConnectable.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      
      /// <summary>
      /// Makes the connection group as wide as the given group box so the two line up.
      /// </summary>
      protected void Align( System.Windows.Forms.GroupBox box )
      {
         this.mGrpConnectable.Width = box.Width;
      }

      private void mConnected_CheckedChanged(object sender, System.EventArgs e)
      {
         if ( this.mNotReallyConnectable )
         {
            return;
         }

         // Writes to the device only after Activate has finished and only when the value differs,
         // so refilling the controls never marks the page dirty.
         if ( this.mIsActivated )
         {
            if (this.mDevice.Connectable.Connected != this.mChkConnected.Checked)
            {
               this.mDevice.Connectable.Connected = this.mChkConnected.Checked;
               this.mCE.MarkDirty(this.mToken);
            }
         }
      }

      private void mConnPowerOn_CheckedChanged(object sender, System.EventArgs e)
      {
         if ( this.mNotReallyConnectable )
         {
            return;
         }

         if (this.mIsActivated)
         {
            // Start-connected is never written for remote-backed devices, matching the disabled
            // checkbox set in UpdateConnectionControls.
            if (!(mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo) 
               && this.mDevice.Connectable.StartConnected != this.mChkStartConnected.Checked)
            {
               this.mDevice.Connectable.StartConnected = this.mChkStartConnected.Checked;
               this.mCE.MarkDirty(this.mToken);
            }
         }
      }
   }
}
