/*
 * Edits the host's service console memory reservation. Init stores the memory manager, caches its
 * reservation info and shows the configured value in megabytes. ValidateForm accepts only whole
 * numbers from 256 to 800 MB. ApplyChanges converts the entry back to bytes and reconfigures the
 * host only when it differs from the cached value. RefreshForm and ApplyChanges read fields that
 * Init sets, so Init must run first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Vmomi.Host;

using VpxClientCommon.Util;

using VpxClient.Common.Localization;


namespace VpxClient.HostConfig
{
	/// <summary>Host Memory property page to edit service console memory.</summary>
	public class FormMemory : VpxClient.HostConfig.FormPropertiesBase
   {
      public FormMemory()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         mHelpID = "IDH_HOST_MEMORY_PROP";
      }

      public void Init(MemoryManagerSystem memMgr, long totalMem)
      {
         mMemMgr = memMgr;
         mTotalMem = totalMem;
         // ApplyChanges compares against this cached snapshot, not a fresh query of the host.
         mConsoleReservation = mMemMgr.GetConsoleReservationInfo();
         RefreshForm();
      }

      // Reset the memory field to the value stored in the host
      protected override void RefreshForm()
      {
         try {
            // Integer division truncates, so a stored 300.5 MB displays as 300.
            mServiceConsoleMemory.Text = (mConsoleReservation.ServiceConsoleReservedCfg / 
                BYTES_IN_MB).ToString();
         }
         catch(Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      // Validate the memory value
      protected override bool ValidateForm()
      {
	      try {

            // Empty or non-numeric text makes Convert.ToInt64 throw; the catch below shows the
            // same range error.
            long newVal = System.Convert.ToInt64(mServiceConsoleMemory.Text) * BYTES_IN_MB;
		      // Both limits are inclusive: 256 and 800 pass, 255 and 801 fail.
		      if ( (newVal < 256 * BYTES_IN_MB) || (newVal > 800 * BYTES_IN_MB)) {
               Dialogs.ShowError(Resource.GetString("HostConfig.FormMemory.MemoryOnTheHost"), 
                   Resource.GetString("Common.Util.Error"));
			      return false;
		      }

	      } catch {
               Dialogs.ShowError(Resource.GetString("HostConfig.FormMemory.MemoryOnTheHost"), 
                   Resource.GetString("Common.Util.Error"));
		      return false;
	      }

	      return true;
      }

      // Only a change to the Service Console memory setting propagates from this property form
      protected override void ApplyChanges()
      {
         try {
            long newVal = System.Convert.ToInt64(mServiceConsoleMemory.Text) * BYTES_IN_MB;
            // The comparison is in bytes, so with a stored 300.5 MB, applying the displayed 300
            // still counts as a change.
            if(newVal != mConsoleReservation.ServiceConsoleReservedCfg) {
                mMemMgr.ReconfigureServiceConsoleReservation(newVal);
            }
         }
         catch(Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

	   protected override void Dispose(bool disposing)
	   {
		   if (disposing && components != null)
		   {
			   components.Dispose();
		   }
		   base.Dispose(disposing);
	   }

	   #region Windows Form Designer generated code
	   /// <summary>
	   /// Required method for Designer support - do not modify
	   /// the contents of this method with the code editor.
	   /// </summary>
	   private void InitializeComponent()
	   {
		   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMemory));
		   this.tabControl1 = new System.Windows.Forms.TabControl();
		   this.tabPage1 = new System.Windows.Forms.TabPage();
		   this.mRestartWarning = new VpxClient.HostConfig.RebootWarning();
		   this.mGroupPhysical = new System.Windows.Forms.GroupBox();
		   this.mServiceConsoleMemory = new EvteTo.CustomControls.NumericTextBox();
		   this.mLblCos = new System.Windows.Forms.Label();
		   this.mValCos = new System.Windows.Forms.Label();
		   this.tabControl1.SuspendLayout();
		   this.tabPage1.SuspendLayout();
		   this.mGroupPhysical.SuspendLayout();
		   this.SuspendLayout();
		   // 
		   // tabControl1
		   // 
		   resources.ApplyResources(this.tabControl1, "tabControl1");
		   this.tabControl1.Controls.Add(this.tabPage1);
		   this.tabControl1.Name = "tabControl1";
		   this.tabControl1.SelectedIndex = 0;
		   // 
		   // tabPage1
		   // 
		   this.tabPage1.Controls.Add(this.mRestartWarning);
		   this.tabPage1.Controls.Add(this.mGroupPhysical);
		   resources.ApplyResources(this.tabPage1, "tabPage1");
		   this.tabPage1.Name = "tabPage1";
		   // 
		   // mRestartWarning
		   // 
		   resources.ApplyResources(this.mRestartWarning, "mRestartWarning");
		   this.mRestartWarning.Name = "mRestartWarning";
		   this.mRestartWarning.TabStop = false;
		   // 
		   // mGroupPhysical
		   // 
		   resources.ApplyResources(this.mGroupPhysical, "mGroupPhysical");
		   this.mGroupPhysical.Controls.Add(this.mServiceConsoleMemory);
		   this.mGroupPhysical.Controls.Add(this.mLblCos);
		   this.mGroupPhysical.Controls.Add(this.mValCos);
		   this.mGroupPhysical.Name = "mGroupPhysical";
		   this.mGroupPhysical.TabStop = false;
		   // 
		   // mServiceConsoleMemory
		   // 
		   this.mServiceConsoleMemory.Default = 0;
		   this.mServiceConsoleMemory.DontShowDefaultIfBlankText = false;
		   resources.ApplyResources(this.mServiceConsoleMemory, "mServiceConsoleMemory");
		   this.mServiceConsoleMemory.Max = 2147483647;
		   this.mServiceConsoleMemory.Min = -2147483648;
		   this.mServiceConsoleMemory.Name = "mServiceConsoleMemory";
		   this.mServiceConsoleMemory.Value = -2147483648;
		   // 
		   // mLblCos
		   // 
		   resources.ApplyResources(this.mLblCos, "mLblCos");
		   this.mLblCos.Name = "mLblCos";
		   // 
		   // mValCos
		   // 
		   resources.ApplyResources(this.mValCos, "mValCos");
		   this.mValCos.Name = "mValCos";
		   // 
		   // FormMemory
		   // 
		   resources.ApplyResources(this, "$this");
		   this.Controls.Add(this.tabControl1);
		   this.Name = "FormMemory";
		   this.Controls.SetChildIndex(this.tabControl1, 0);
		   this.tabControl1.ResumeLayout(false);
		   this.tabPage1.ResumeLayout(false);
		   this.mGroupPhysical.ResumeLayout(false);
		   this.mGroupPhysical.PerformLayout();
		   this.ResumeLayout(false);

	   }
	   #endregion

		/// <summary>
		/// Equals 1,048,576 bytes and converts between the megabytes shown in the UI and the bytes
		/// the host uses.
		/// </summary>
		private const long BYTES_IN_MB = 1024 * 1024;
		

      private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage     tabPage1;
		private System.Windows.Forms.GroupBox mGroupPhysical;
		private EvteTo.CustomControls.NumericTextBox mServiceConsoleMemory;
		private System.Windows.Forms.Label mLblCos;
		private System.Windows.Forms.Label mValCos;
		private System.ComponentModel.Container components = null;

      private MemoryManagerSystem                      mMemMgr;
      private MemoryManagerSystem.ServiceConsoleReservationInfo    mConsoleReservation;

      private long mTotalMem;

      private RebootWarning mRestartWarning;
	}
}
