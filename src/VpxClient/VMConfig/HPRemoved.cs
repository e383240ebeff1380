#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Tracer = VpxClient.VpxDebug;


#endregion

namespace VpxClient.VMConfig {
   /// <summary>
   /// Summary description for HPRemoved.
   /// </summary>
   public class HPRemoved : HardwarePage {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.GroupBox grpRemovalOps;
      private System.Windows.Forms.RadioButton radDelete;
      private System.Windows.Forms.RadioButton radRemove;
      private System.Windows.Forms.Label label2;

      #region DLL interface
      // DLL interface
      // This HardwarePanel HANDLES ONLY objects that are removed or replaced.
      // It is an error to call this function with a !removed device
      public static bool HandlesDevice( Vmomi.Vm.Device.VirtualDevice dev ) {
         return false;
      }
      #endregion

      #region constructors
      public HPRemoved() {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      public HPRemoved(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
         : base(ce, device) {
         InitializeComponent();
      }
      #endregion

      #region Virtual/overloaded methods from base class
      public override bool HotEditable {
         get {
            return true;
         }
      }

      public override string SummarizeDevice() {
         Tracer.Assert(false, "Should never call SummarizeDevice on a removed/replaced device");
         return base.SummarizeDevice ();
      }

      /// <summary>
      /// Never calls the base check; the status is always OK.
      /// </summary>
      public override void CheckDeviceStatus() {
         // This device can't be absent, so just don't worry about it.
         this.mStatus = DeviceStatus.OK;
      }
      #endregion

      #region IHardware methods
      /// <summary>
      /// The asserts require a spec tagged with a DeviceTagObject whose op is Replaced or Removed.
      /// With asserts off, any op other than Replaced falls into the Removed path.
      /// </summary>
      public override void Activate(object token) {
         base.Activate (token);

         // Find out if this device was removed or _not_present
         Vmomi.Vm.Device.VirtualDeviceSpec spec = ConfigEditor.GetUnderlyingSpec(token);
         Tracer.Assert(spec != null);

         DeviceTagObject dto 
            = spec.ClientTag as DeviceTagObject;
         Tracer.Assert(dto != null);

         // dto.op will either be Removed or Replaced
         if (dto.op == DeviceOp.Replaced) {
            this.label1.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPRemoved.Replaced");
            this.label2.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPRemoved.Replaced2");
            this.grpRemovalOps.Visible = false;
            this.mCE.UpdateSummary(this.mToken);
            return;
         }

         // To get here, device must be removed.
         Tracer.Assert(dto.op == DeviceOp.Removed);
         this.label1.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPRemoved.Removed");
         this.label2.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPRemoved.Removed2");

         // The only thing really in this panel is showing whether the device
         // is removed, or removed and deleted!
         HardwareRemoveType hrt = ConfigEditor.RemoveTypeOf(token);
         Tracer.Assert(hrt != HardwareRemoveType.None);

         // The choice appears only for remove-and-delete when the backing can be deleted.
         // Otherwise no choice is offered.
         this.grpRemovalOps.Visible = 
            ((hrt == HardwareRemoveType.RemoveDelete) &&
             ConfigHelpers.BackingIsDeletable(spec.Device.Backing));

         // The radio reflects the pending file operation: destroy checks Delete, and anything else
         // checks Remove. Setting Checked raises OnOpChanged, which marks the entry again if
         // mIsActivated is already set.
         if( this.grpRemovalOps.Visible ) {
            if (mCE.FileOperationOf(mToken) == Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.destroy)  {
					radDelete.Checked = true;
					mCE.UpdateSummary( mToken );
            } else {
               radRemove.Checked = true;
               mCE.UpdateSummary( mToken );
            }
         } else {
            mCE.UpdateSummary( mToken );
         }
      }
      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPRemoved));
         this.grpRemovalOps = new System.Windows.Forms.GroupBox();
         this.radDelete = new System.Windows.Forms.RadioButton();
         this.radRemove = new System.Windows.Forms.RadioButton();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.grpRemovalOps.SuspendLayout();
         this.SuspendLayout();
         // 
         // grpRemovalOps
         // 
         this.grpRemovalOps.Controls.Add(this.radDelete);
         this.grpRemovalOps.Controls.Add(this.radRemove);
         resources.ApplyResources(this.grpRemovalOps, "grpRemovalOps");
         this.grpRemovalOps.Name = "grpRemovalOps";
         this.grpRemovalOps.TabStop = false;
         // 
         // radDelete
         // 
         resources.ApplyResources(this.radDelete, "radDelete");
         this.radDelete.Name = "radDelete";
         this.radDelete.CheckedChanged += new System.EventHandler(this.OnOpChanged);
         // 
         // radRemove
         // 
         this.radRemove.Checked = true;
         resources.ApplyResources(this.radRemove, "radRemove");
         this.radRemove.Name = "radRemove";
         this.radRemove.TabStop = true;
         this.radRemove.CheckedChanged += new System.EventHandler(this.OnOpChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // HPRemoved
         // 
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.grpRemovalOps);
         resources.ApplyResources(this, "$this");
         this.Name = "HPRemoved";
         this.grpRemovalOps.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion		
      #endregion

      #region Event handlers
      /// <summary>
      /// Both radios fire this, once when one unchecks and once when the other checks. Each call
      /// marks from the current state of radDelete, so both calls give the same result.
      /// </summary>
      private void OnOpChanged(object sender, System.EventArgs e) {
         if (mIsActivated) {
				if( this.radDelete.Checked ) {
					this.mCE.MarkToDelete(this.mToken);
            } else {
					this.mCE.MarkToRemove(this.mToken);
            }
         }
      }
      #endregion
   }
}
