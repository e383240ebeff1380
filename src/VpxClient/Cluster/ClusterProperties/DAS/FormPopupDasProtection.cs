/*
 * Shows a popup whose header states a virtual machine's HA protection, chosen in the constructor
 * from a nullable flag; the message label's text comes from the form's resources.
 */
using System.Windows.Forms;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Popup that tells a virtual machine's HA protection state (protected, unprotected, or not
   /// applicable when none is reported), opened from the info button beside the state.
   /// </summary>
   public class FormPopupDasProtection : FormPopup
   {
      private Label mLabelMessage;

      public FormPopupDasProtection()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Null selects the not-applicable header, true the protected one and false the unprotected
      /// one; the parameterless constructor leaves the header unset.
      /// </summary>
      public FormPopupDasProtection(Control invokedFromControl, bool? isVmDasProtected)
         : base(invokedFromControl)
      {
         InitializeComponent();
         if (!isVmDasProtected.HasValue)
         {
            HeaderText = Resource.GetString("Common.VmDasState.NA");
         }
         else if (isVmDasProtected.Value)
         {
            HeaderText = Resource.GetString("Common.VmDasState.Protected");
         }
         else
         {
            HeaderText = Resource.GetString("Common.VmDasState.Unprotected");
         }
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupDasProtection));
         this.mLabelMessage = new Label();
         this.SuspendLayout();
         // 
         // mLabelMessage
         // 
         this.mLabelMessage.AutoSize = true;
         this.mLabelMessage.Dock = DockStyle.Fill;
         this.mLabelMessage.Name = "mLabelMessage";
         this.mLabelMessage.UseMnemonic = false;
         resources.ApplyResources(this.mLabelMessage, "mLabelMessage");
         // 
         // FormPopupDasProtection
         // 
         this.Controls.Add(this.mLabelMessage);
         this.Name = "FormPopupDasProtection";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
