/*
 * First page of the mirror session wizard. It collects the session name, description and advanced
 * options through two child controls and writes them into the wizard's shared session config. Next
 * is turned off on the first activation, and after that it is enabled only while the session name
 * is non-empty. On leaving the page, ValidateData rejects a name that is already in the
 * existing-name set; otherwise it copies both controls into mParent.VspanSessionConfig.
 * AddSummaryItems later reads the same controls to fill the summary list.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.DVS.DVMirror.DVMirrorControls;

using QuabeVia.Utils;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVMirror
{
   public class DVMirrorPropertiesPage : TocWzPage
   {
      #region Attributes
      /// <summary>
      /// Owning wizard. It gives access to NextEnabled and to the session config that ValidateData
      /// fills; it stays null when the parameterless constructor is used.
      /// </summary>
      private readonly DVMirrorWizard mParent;
      /// <summary>
      /// Names of sessions that already exist. It may be null, in which case the duplicate-name
      /// check is skipped.
      /// </summary>
      private readonly Set<string> mExistingSessionNames;
      private System.ComponentModel.IContainer components;
      #endregion

      #region Designer Attributes
      private DVMirrorPropertiesControl mPropertiesControl;
      private DVMirrorAdvancedPropertiesControl mAdvancedPropertiesControl;
      #endregion

      #region Local Attributes   
      /// <summary>
      /// True until the first OnActivate, so Next is disabled and focus is set only once, not again
      /// when the user returns to this page with Back.
      /// </summary>
      private bool mFirstActivate = true;
      #endregion

      #region Constructor
      public DVMirrorPropertiesPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Sets the table-of-contents text, title, subtitle and help context that the wizard
      /// framework shows for this page.
      /// </summary>
      public DVMirrorPropertiesPage(DVMirrorWizard parentWizard, Set<string> existingSessionNames)
         : base(parentWizard)
      {
         InitializeComponent();


         mParent = parentWizard;
         mExistingSessionNames = existingSessionNames;
         mTocEntry = Resource.GetString("DVS.DVMirrorWizard.DVMirrorPropertiesPage.TocEntry");
         mTitle = Resource.GetString("DVS.DVMirrorWizard.DVMirrorPropertiesPage.Title");
         mSubtitle= Resource.GetString("DVS.DVMirrorWizard.DVMirrorPropertiesPage.Subtitle");
         mPageContextID = "IDH_DVMIRROR_GENERAL";
      }
      #endregion

      #region OnActivate implemetation

      public override void OnActivate()
      {
         if (mFirstActivate)
         {
            mParent.NextEnabled = false;
            mPropertiesControl.Focus();
         }
         mFirstActivate = false;
      }
      #endregion

      #region Other public methods

      /// <summary>
      /// Populates the summary listview containing the session wizard input and output.
      /// </summary>
      /// <param name="list">The list of summary items.</param>
      public override void AddSummaryItems(ListView list)
      {
         Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.SessionName"), mPropertiesControl.SessionName);
         // The description row is left out when it is empty. The status row appears only when the
         // status field is visible, and the designer code below sets it invisible.
         if (!string.IsNullOrEmpty(mPropertiesControl.Description))
         {
            Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.Description"), mPropertiesControl.Description);
         }

         if (mPropertiesControl.IsStatusVisible)
         {
            Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.Status"), mPropertiesControl.SessionEnabled ? sEnabled : sDisabled);
         }

         Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.PreserveVLAN"), mAdvancedPropertiesControl.PreserveVLAN ? sYes : sNo);
         Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.AllowNormalIO"), mAdvancedPropertiesControl.AllowNormalIO ? sYes : sNo);
         // The encapsulation VLAN and packet length rows appear only when their options are
         // enabled, so the value of a disabled option never shows in the summary.
         if (mAdvancedPropertiesControl.EncapsulationVLANEnabled )
         {
            Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.EncapsulationVLAN"), mAdvancedPropertiesControl.EncapsulationVLAN.ToString());
         }

         if (mAdvancedPropertiesControl.MirroredPacketLengthEnabled)
         {
            Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.MirroredPacketLength"), mAdvancedPropertiesControl.MirroredPacketLength.ToString());
         }
      }


      public override PageValidationResult ValidateData()
      {

         // The duplicate check runs before anything is written, so a failed validation leaves the
         // shared session config untouched and keeps the user on this page.
         if (mExistingSessionNames != null && mExistingSessionNames.Contains(mPropertiesControl.SessionName))
         {
            Dialogs.ShowError(Resource.GetString("DVS.DVMirror.DuplicateNameError"));
            return PageValidationResult.Failure;
         }

         // Both controls write into the same config object, which is what the summary and the
         // later pages see.
         mPropertiesControl.UpdateSpec(mParent.VspanSessionConfig);
         mAdvancedPropertiesControl.UpdateSpec(mParent.VspanSessionConfig);
         return PageValidationResult.Success;
      }
      #endregion

      #region Event handler implementation
      /// <summary>
      /// Raised by the properties control on each name change. For example, typing "a" enables
      /// Next, and clearing the field disables it again.
      /// </summary>
      private void mPropertiesControl_SessionNameChanged(object sender, EventArgs e)
      {
         mParent.NextEnabled = !String.IsNullOrEmpty(mPropertiesControl.SessionName);
      }
      #endregion

      #region Other implementation
      /// <summary>
      /// Cleanup routine - release external resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Designer Implementation

      #region Windows Form Designer generated code

      /// <summary>
      /// Localized labels read once for the type and shared by all instances. They supply the
      /// enabled/disabled and yes/no values in the summary rows.
      /// </summary>
      private static readonly String sEnabled = Resource.GetString("enabled");
      private static readonly String sDisabled = Resource.GetString("disabled");
      private static readonly String sYes = Resource.GetString("Common.Label.Yes");
      private static readonly String sNo = Resource.GetString("Common.Label.No");
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorPropertiesPage));
         this.mAdvancedPropertiesControl = new VpxClient.DVS.DVMirror.DVMirrorControls.DVMirrorAdvancedPropertiesControl();
         this.mPropertiesControl = new VpxClient.DVS.DVMirror.DVMirrorControls.DVMirrorPropertiesControl();
         this.SuspendLayout();
         // 
         // mAdvancedPropertiesControl
         // 
         resources.ApplyResources(this.mAdvancedPropertiesControl, "mAdvancedPropertiesControl");
         this.mAdvancedPropertiesControl.IsPromiscuousVisible = false;
         this.mAdvancedPropertiesControl.Name = "mAdvancedPropertiesControl";
         // 
         // mPropertiesControl
         // 
         resources.ApplyResources(this.mPropertiesControl, "mPropertiesControl");
         this.mPropertiesControl.IsStatusVisible = false;
         this.mPropertiesControl.Name = "mPropertiesControl";
         this.mPropertiesControl.SessionNameChanged += new System.EventHandler(this.mPropertiesControl_SessionNameChanged);
         // 
         // DVMirrorPropertiesPage
         // 
         this.Controls.Add(this.mAdvancedPropertiesControl);
         this.Controls.Add(this.mPropertiesControl);
         resources.ApplyResources(this, "$this");
         this.Name = "DVMirrorPropertiesPage";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      #endregion
      #endregion
   }
}
