using System;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   /// <summary>
   /// A form that allows the user to edit EVC for a cluster.
   /// </summary>
   public partial class EditEVCForm : Form
   {
      #region Constructors

      /// <summary>
      /// Constructor.
      /// </summary>
      public EditEVCForm()
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         this.mEvcModeCompatibiltyTree.ValidationCompleted += new VpxClient.Cluster.ClusterProperties.EVC.ValidationCompletedHandler(this.mEvcModeCompatibiltyTree_ValidationCompleted);
         this.mEvcModeSelector.ComboBoxSelectionChanged += new EVCModeSelector.ComboBoxSelectionHandler(this.mEvcModeSelector_ComboBoxSelectionChanged);
      }
      #endregion

      #region Event Handlers

      private void mEvcModeCompatibiltyTree_ValidationCompleted(bool bSuccess)
      {
         // bSuccess is true when the result has no blocking issue. Warnings alone still enable OK.
         mButtonOK.Enabled = bSuccess;
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Initializes the dialog with an interface to VC for quering and setting EVC for a cluster.
      /// </summary>
      /// <param name="editor"></param>
      public void Initialize(IClusterEVCEditor editor)
      {
         // Call this before any selection change. ValidateEVCMode returns without drawing while
         // the tree has no editor.
         this.mEvcModeSelector.Attach(editor);
         this.mEvcModeCompatibiltyTree.Initialize(editor);
      }
      #endregion

      #region Private Methods

      private void mEvcModeSelector_ComboBoxSelectionChanged(Object newSelectionValue)
      {
         // Disable OK before the new check starts, so a result for the earlier mode cannot be
         // accepted while this one is pending. A stale result raises no event, so OK stays off
         // until this mode's result arrives.
         this.mButtonOK.Enabled = false;
         this.mEvcModeCompatibiltyTree.ValidateEVCMode(newSelectionValue);
      }
      #endregion

      #region Cleanup Methods

      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            // Handlers are detached only on the disposing path, alongside components.
            this.mEvcModeSelector.ComboBoxSelectionChanged -= new EVCModeSelector.ComboBoxSelectionHandler(this.mEvcModeSelector_ComboBoxSelectionChanged);
            this.mEvcModeCompatibiltyTree.ValidationCompleted -= new VpxClient.Cluster.ClusterProperties.EVC.ValidationCompletedHandler(this.mEvcModeCompatibiltyTree_ValidationCompleted);
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
   }
}
