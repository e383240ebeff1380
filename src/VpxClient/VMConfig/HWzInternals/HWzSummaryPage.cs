/*
 * Wizard summary page whose controls and list item come from designer resources. Only the
 * constructor that receives the owning wizard loads the localized title, subtitle and TocEntry
 * strings.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;

using VpxClient.Common;

using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals {
    public partial class HWzSummaryPage : TocSummaryPage {

        public HWzSummaryPage() {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor skips LoadStrings, so only this constructor sets the three
        /// strings.
        /// </summary>
        public HWzSummaryPage(TocWizard myBoss) : base(myBoss) {
            InitializeComponent();

            LoadStrings();
        }

        private void LoadStrings() {
            mTitle = Resource.GetString("HWz.SummaryPage.Title");
            mSubtitle = Resource.GetString("HWz.SummaryPage.SubTitle");
            mTocEntry = Resource.GetString("HWz.SummaryPage.SubTitleTocEntry");
        }
    }
}
