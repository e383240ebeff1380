/*
 * Hardware page for a VMI ROM device that has no editable settings. It always reports status OK,
 * cannot be removed, requires no privileges and returns false for ShowNormally. Its layout is a
 * single description label loaded from resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VI = Vmomi;
using VpxClientCommon.Util;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig
{
   public class HPVMIROM : HardwarePage
   {
      /// <summary>
      /// The `is` test also matches subclasses of VirtualVMIROM.
      /// </summary>
      public static bool HandlesDevice(VirtualDevice dev)
      {
         return dev is VirtualVMIROM;
      }

      /// <summary>
      /// Builds only the controls; no editor or device is passed to the base class.
      /// </summary>
      public HPVMIROM()
      {
         InitializeComponent();
      }

      public override HardwareRemoveType RemoveType
      {
         get
         {
            return HardwareRemoveType.None;
         }
      }

      /// <summary>
      /// Unlike the other pages, this one answers false here.
      /// </summary>
      public override bool ShowNormally
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// The editor and device go to the base class; the page itself keeps no device-specific
      /// state.
      /// </summary>
      public HPVMIROM(ConfigEditor ce, VirtualDevice device)
            : base(ce, device)
      {
         InitializeComponent();
      }
      /// <summary>  
      /// Determine the name that should be used for the cloned device.
      /// </summary>  
      public override string NewDeviceName()
      {
         return VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPVMIROM.DeviceName");
      }

      /// <summary>
      /// The summary is a fixed localized string, because there is nothing on the device to
      /// describe.
      /// </summary>
      public override string SummarizeDevice()
      {
         return VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVMI.NoSettings");
      }

      /// <summary>
      /// Check the device status to see if it is valid.  This should set the
      /// Status property.
      /// </summary>
      public override void CheckDeviceStatus()
      {
         // No options are scanned, so the status is OK whatever the host offers.
         mStatus = DeviceStatus.OK;
      }

      // No privileges are required by this device.  
      public override void CheckPrivileges()
      {
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Form Layout

      // Required designer variable.
      private Container components = null;
      private TableLayoutPanel tableLayoutPanel1;
      private Label descLbl;

      /// <summary>
      /// The whole layout, including the label text, comes from the resource set of this type.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPVMIROM));
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.descLbl = new System.Windows.Forms.Label();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.descLbl, 0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // descLbl
         // 
         resources.ApplyResources(this.descLbl, "descLbl");
         this.descLbl.Name = "descLbl";
         // 
         // HPVMIROM
         // 
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = "HPVMIROM";
         resources.ApplyResources(this, "$this");
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
