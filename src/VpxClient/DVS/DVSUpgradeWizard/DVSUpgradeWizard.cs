using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common;
using Vmomi.Dvs;

namespace VpxClient.DVS.DVSUpgradeWizard
{
	public partial class DVSUpgradeWizard : TocWizard
	{
      private readonly SelectDVSVersionPage mPageUpgradeConfig;
      private readonly HostsCompatCheckPage mPageHostsCompat;
      private readonly SummaryPage mPageSummary;

      /// <summary>
      /// ManagedEntity(DataCenter/folder/cluster) for hosts list
      /// </summary>
      public Vmomi.ManagedEntity ManagedEntity
      {
         get { return mManagedEntity; }
         set { mManagedEntity = value; }
      }

      /// <summary>
      /// DVS object
      /// </summary>
      public Vmomi.DistributedVirtualSwitch Dvs
      {
         get { return mDvs; }
         set { mDvs = value; }
      }

      /// <summary>
      /// DVS summary as retrieving from object may result into network transaction 
      /// expensive operation
      /// </summary>
      public Vmomi.DistributedVirtualSwitch.Summary DvsSummary
      {
         get
         {
            // Fetched once and cached; mDvs must be set before the first read, and setting null
            // forces a new fetch on the next read.
            if (mDvsSummary == null)
            {
               mDvsSummary = mDvs.GetSummary();
            }
            return mDvsSummary;
         }
         set
         {
            mDvsSummary = value;
         }
      }

      /// <summary>
      /// Dvs Name from summary
      /// </summary>
      private string DvsName
      {
         // Goes through DvsSummary, so the first read may trigger the fetch.
         get { return DvsSummary.Name; }
      }

      /// <summary>
      /// Exisiting Productinfo 
      /// </summary>
      public Vmomi.Dvs.ProductSpec ExistingProductSpec
      {
         get { return DvsSummary.ProductInfo; }
      }

      /// <summary>
      /// Upgrade product spec selected by the user
      /// </summary>
      public Vmomi.Dvs.ProductSpec UpgradeProductSpec
      {
         get { return mUpgradeProductSpec; }
         set { mUpgradeProductSpec = value; }
      }

      /// <summary>
      /// Param to set summary text as selected version
      /// </summary>
      public string Version
      {
         set
         {
            mGrayText.Text = string.Format(Common.Localization.Resource.GetString("DVSUpgradeWizard.Common.VersionFormat"), value);
         }
      }

      public DVSUpgradeWizard()
		{
			InitializeComponent();

			// Called after InitializeComponent so the display settings apply to the created
			// controls.
			VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mTocWidth = 220;
         mPageUpgradeConfig = new SelectDVSVersionPage(this);
         mPageHostsCompat = new HostsCompatCheckPage(this);
         mPageSummary = new SummaryPage(this);

         mHelpFileName = Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_VDS_UPGRADE";

			Text = Common.Localization.Resource.GetString("DVSUpgradeWizard.Common.Title");
		}


      /// <summary>
      /// Overridden base class to add pages for upgrade
      /// </summary>
      public override void AddPages()
		{
         // The order of AddPage calls is the order of the wizard steps.
         mPages.AddPage(mPageUpgradeConfig);
         mPages.AddPage(mPageHostsCompat);
         mPages.AddPage(mPageSummary);
         mPages.Initialize();
         // Rebuilt only after all pages are added and initialized, so the contents list shows all
         // three.
         mPages.RepopulateToc(tocTOC);
		}


      /// <summary>
      /// Over-ridden method to populate summary page with current and upgrade DVS version
      /// </summary>
      public override void AccumulateSummary(ListView list)
		{
			// Redraw is suspended while rows are refilled; Clear makes a repeated call replace the
			// rows instead of adding to them.
			list.BeginUpdate();
			list.Items.Clear();

         // Parallel lists: the row at index i pairs attributes[i] with values[i], so a new row
         // needs an entry in both.
         List<string> attributes = new List<string>();
         List<string> values = new List<string>();
         attributes.Add(Common.Localization.Resource.GetString("DVSUpgradeWizard.SummaryPage.Name"));
         attributes.Add(Common.Localization.Resource.GetString("DVSUpgradeWizard.SummaryPage.CurrentDVSVersion"));
         attributes.Add(Common.Localization.Resource.GetString("DVSUpgradeWizard.SummaryPage.UpgradeDVSVersion"));

         values.Add(DvsName);
         values.Add(this.ExistingProductSpec.Version);
         // UpgradeProductSpec must have been set by the version page before the summary is built.
         values.Add(this.UpgradeProductSpec.Version);

         VpxDebug.Assert(attributes.Count == values.Count);
         for (int i = 0; i < values.Count; i++)
         {
             ListViewItem item = new ListViewItem(attributes[i]);
             item.SubItems.Add(values[i]);
             list.Items.Add(item);
         }

         list.EndUpdate();
		}
	}
}
