using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// Wizard page for the kind of diagnostic partition to create: private on a local disk,
    /// private on SAN storage, or shared on SAN storage. It sets the storage type and the
    /// diagnostic type the disk page queries the host's partition options with.
    /// </summary>
    public class DiagnosticPartitionType : TocWzPage
    {
        private static readonly string[][] sTypes = {
            new[] { "PrivateLocal", "directAttached", "singleHost" },
            new[] { "PrivateSan", "networkAttached", "singleHost" },
            new[] { "SharedSan", "networkAttached", "multiHost" },
        };

        private readonly AddDatastoreWizard mParent;
        private readonly RadioButton[] mRadios = new RadioButton[sTypes.Length];

        public DiagnosticPartitionType(TocWizard parent)
            : base(parent)
        {
            mParent = (AddDatastoreWizard)parent;
            mGroupDepth = 1;
            mTitle = Resource.GetString("AddDatastoreWizard.DiagnosticPartitionType.Title");
            mSubtitle = Resource.GetString("AddDatastoreWizard.DiagnosticPartitionType.SubTitle");
            mTocEntry = Resource.GetString("AddDatastoreWizard.DiagnosticPartitionType.TOCentry");
            for (int i = 0; i < sTypes.Length; i++)
            {
                mRadios[i] = new RadioButton();
                mRadios[i].Text = Resource.GetString("AddDatastoreWizard.DiagnosticPartitionType." + sTypes[i][0]);
                mRadios[i].Location = new Point(8, 16 + i * 28);
                mRadios[i].AutoSize = true;
                Controls.Add(mRadios[i]);
            }
            mRadios[0].Checked = true;
        }

        public override PageValidationResult ValidateData()
        {
            for (int i = 0; i < sTypes.Length; i++)
            {
                if (mRadios[i].Checked)
                {
                    mParent.StorageType = sTypes[i][1];
                    mParent.DiagnosticType = sTypes[i][2];
                    mSummaryOption = Resource.GetString("AddDatastoreWizard.DiagnosticPartitionType.TOCentry");
                    mSummaryValue = mRadios[i].Text;
                }
            }
            return PageValidationResult.Success;
        }
    }
}
