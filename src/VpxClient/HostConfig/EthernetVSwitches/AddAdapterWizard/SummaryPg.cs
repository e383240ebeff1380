/*
 * Summary page of the add-adapter wizard. On construction it loads the localized title, subtitle,
 * table-of-contents label and intro text. Each time the page is activated it fills its summary
 * list with the string form of each entry in the parent wizard's Adapters list, then stretches the
 * columns. The wizard passed in must be an AddAdapterWizard, because the page reads the adapter
 * list from it.
 */
namespace VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class SummaryPg : VpxClientCommon.WizardFramework.TocSummaryPage
	{
		private System.ComponentModel.IContainer components;
		private AddAdapterWizard mParent;
 
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent TocWizard object</param>
		public SummaryPg(VpxClientCommon.WizardFramework.TocWizard parent) : base(parent)
		{
			InitializeComponent();
        	// The cast throws InvalidCastException if the page is built for any other TocWizard,
        	// so this page can only serve an AddAdapterWizard.
        	mParent = (AddAdapterWizard) parent;
            mGroupDepth = 0;

            mTitle = VpxClient.Common.Localization.Resource.GetString("AddAdapterWizard.SummaryPg.AdapterSummary");
            mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddAdapterWizard.SummaryPg.AdaptersWillBeAdded");
            mTocEntry = VpxClient.Common.Localization.Resource.GetString("vpxClient.DatastorePropView.Summary");
            mIntro1.Text = 
                VpxClient.Common.Localization.Resource.GetString("AddAdapterWizard.SummaryPg.AdaptersWillBeAddedStatictext");
        }

        /// <summary>
        /// Called when this page is about to be displayed.  Displays a list of the
        /// adapters seleceted which will be added.
        /// </summary>
        override public void OnActivate()
        {
            base.OnActivate();

            //Show the list of adapaters selected:
            if (mParent.Adapters.Count > 0)
            {
                for (int i = 0; i < mParent.Adapters.Count; i++)
                {
                    // Each adapter is shown through its ToString result, one list item per
                    // adapter, in list order.
                    mSummaryList.Items.Add(mParent.Adapters[i].ToString());
                }
            }
            //Make the columns take up the space:
            foreach (ColumnHeader column in mSummaryList.Columns)
            {
                // A width of -2 tells the ListView to size the column to its header text, with the
                // last column filling the remaining width.
                column.Width = -2;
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryPg));
            this.SuspendLayout();
            // 
            // mIntro1
            // 
            this.mIntro1.Name = "mIntro1";
            // 
            // mSummaryList
            // 
            this.mSummaryList.Name = "mSummaryList";
            this.mSummaryList.Size = ((System.Drawing.Size)(resources.GetObject("mSummaryList.Size")));
            // 
            // SummaryPg
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SummaryPg";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

		}
		#endregion
	}
}
