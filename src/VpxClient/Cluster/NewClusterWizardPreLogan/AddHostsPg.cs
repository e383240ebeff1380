/*
 * Wizard page for the hosts step of the new-cluster wizard: it takes its title, subtitle and
 * table-of-contents text from resources. Validation always passes. The Add button opens an entity
 * browser limited to compute resources, and the summary shows only the page title.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;

using VpxClientCommon.WizardFramework;

namespace VpxClient.Cluster.NewClusterWizardPreLogan {
   public partial class AddHostsPg : TocWzPage {

      //
      // Constructors
      //

      public AddHostsPg()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The cast throws if the parent wizard is not a NewClusterWizard.
      /// </summary>
      public AddHostsPg(TocWizard parent) : base(parent)
      {
         InitializeComponent();

         mParent = (NewClusterWizard)parent;

         mGroupDepth = 0;

         mTitle    = Resource.GetString("NewClusterWizard.Hosts.Title");
         mSubtitle = Resource.GetString("NewClusterWizard.Hosts.SubTitle");
         mTocEntry = Resource.GetString("NewClusterWizard.Hosts.TOCentry");
      }

      //
      // Validation methods
      //

      /// <summary>
      /// Validate any user input data.
      /// </summary>
      public override PageValidationResult ValidateData() {
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Add items to the summary list on the final wizard page
      /// </summary>
      public override void AddSummaryItems(ListView list) {
         // The title becomes the summary option with an empty value, and the base class then adds
         // the entry to the list.
         mSummaryOption = mTitle;
         mSummaryValue = "";

         base.AddSummaryItems(list);
      }

      #region Event Handling Methods
      //
      // Event Handling Methods
      //
      #region Add and Remove button handlers

      private void mAddButton_Click(object sender, EventArgs e) {
         // The browser is disposed once Run returns.
         using (ManagedEntityBrowser meb = new ManagedEntityBrowser()) {
            meb.Text         = Resource.GetString("NewClusterWizard.AddHosts.ManagedEntityBrowserText");
            meb.HelpText     = Resource.GetString("NewClusterWizard.AddHosts.ManagedEntityBrowserHelpText");
            meb.HasNameField = true;
            meb.Filter       = ManagedEntityBrowser.BrowseFilter.ComputeResource;

           meb.Run();
         }
      }

      #endregion

      #endregion

      //
      // Private Members
      //

      private NewClusterWizard mParent;
   }
}
