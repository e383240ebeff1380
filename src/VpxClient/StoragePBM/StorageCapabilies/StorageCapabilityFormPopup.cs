/*
 * Shows a storage capability's label and description in a popup tied to the control that opened
 * it. The parameterless constructor only builds the controls; the other passes the invoking
 * control to the FormPopup base and fills both labels from the given information.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Vmomi;
using EvteTo.CustomControls;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePBM.StorageCapabilies {
   public class StorageCapabilityFormPopup : FormPopup {
      private readonly Sps.Datastore.StorageLabelCapability.Information
         mCapabilityInformation;

      public StorageCapabilityFormPopup() {
         InitializeComponent();
      }

      public StorageCapabilityFormPopup(
         Control invokedFromControl,
         Sps.Datastore.StorageLabelCapability.Information capabilityInformation)
         : base(invokedFromControl) {
         InitializeComponent();

         // capabilityInformation must not be null, because its Label and Description are read
         // right after it is stored.
         mCapabilityInformation = capabilityInformation;
         HeaderText = Resource.GetString(
            "StoragePBM.StorageCapabilityFormPopup.HeaderText");
         mNameLabel.Text = mCapabilityInformation.Label;
         mDescriptionLabel.Text = mCapabilityInformation.Description;
      }

      #region Windows Form Designer generated code
      private IContainer components;
      private Label staticNameLabel;
      private Label staticDescriotionLabel;
      private LabelEx mNameLabel;
      private LabelEx mDescriptionLabel;

      /// <summary>
      /// The designer's component container is disposed only on explicit disposal and only if it
      /// was ever created.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         var resources = new ComponentResourceManager(typeof(StorageCapabilityFormPopup));
         staticNameLabel = new Label();
         staticDescriotionLabel = new Label();
         mNameLabel = new LabelEx();
         mDescriptionLabel = new LabelEx();
         SuspendLayout();
         // staticNameLabel
         resources.ApplyResources(staticNameLabel, "staticNameLabel");
         staticNameLabel.Name = "staticNameLabel";
         // staticDescriotionLabel
         resources.ApplyResources(staticDescriotionLabel, "staticDescriotionLabel");
         staticDescriotionLabel.Name = "staticDescriotionLabel";
         // mNameLabel
         resources.ApplyResources(mNameLabel, "mNameLabel");
         mNameLabel.AntiAliasedText = false;
         mNameLabel.Name = "mNameLabel";
         // mDescriptionLabel
         resources.ApplyResources(mDescriptionLabel, "mDescriptionLabel");
         mDescriptionLabel.AntiAliasedText = false;
         mDescriptionLabel.AutoEllipsis = true;
         mDescriptionLabel.Name = "mDescriptionLabel";
         // StorageCapabilityFormPopup
         resources.ApplyResources(this, "$this");
         Controls.Add(mDescriptionLabel);
         Controls.Add(mNameLabel);
         Controls.Add(staticDescriotionLabel);
         Controls.Add(staticNameLabel);
         Name = "StorageCapabilityFormPopup";
         ResumeLayout(false);
         PerformLayout();
      }
      #endregion
   }
}
