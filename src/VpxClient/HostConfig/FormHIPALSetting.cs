/*
 * Shows a dialog where the user picks one of four acceptance levels from a drop-down, then sends
 * the choice to an ImageConfigManager. The constructor binds the combo box to ListItem pairs, each
 * holding the display text from Format and its enum value. The AcceptanceLevel property reads and
 * writes the combo's SelectedValue. ApplyChanges uses the manager given to Init, so Init must be
 * called before changes are applied.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClient.Common.Controls;
using Vmomi.Host;
using VpxClient.Common.Util;
using VpxClient.HostConfig;

namespace VpxClient.HostConfig
{
    public class FormHIPALSetting : FormPropertiesBase
    {
        /// <summary>
        /// Set only by Init. ApplyChanges dereferences it without a null check.
        /// </summary>
        private ImageConfigManager mImageConfigManager;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label staticPrompt;
        private ComboBox cmbAcceptLevel;
        private Label staticAcceptLevelLbl;

        public FormHIPALSetting()
        {
            InitializeComponent();
            DialogsDisplayParams.SetDialogDisplayParams(this);
            List<ListItem> list = new List<ListItem>();
            list.Add(CreateItem(ImageConfigManager.AcceptanceLevel.certified));
            list.Add(CreateItem(ImageConfigManager.AcceptanceLevel.evteto_accepted));
            list.Add(CreateItem(ImageConfigManager.AcceptanceLevel.partner));
            list.Add(CreateItem(ImageConfigManager.AcceptanceLevel.community));
            // Once bound, the combo shows each item's Text and SelectedValue returns its Value,
            // which is the enum level.
            cmbAcceptLevel.DataSource = list;
            cmbAcceptLevel.DisplayMember = "Text";
            cmbAcceptLevel.ValueMember = "Value";
            mHelpID = "IDH_HOST_IMAGE_ACCEPT";
        }

        public void Init(ImageConfigManager manager)
        {
            mImageConfigManager = manager;
        }

        public ImageConfigManager.AcceptanceLevel AcceptanceLevel
        {
            get
            {
                // With no selection, SelectedValue is not an AcceptanceLevel, so the getter falls
                // back to certified rather than failing.
                if (cmbAcceptLevel.SelectedValue is ImageConfigManager.AcceptanceLevel)
                {
                    return (ImageConfigManager.AcceptanceLevel)cmbAcceptLevel.SelectedValue;
                }
                return ImageConfigManager.AcceptanceLevel.certified;
            }
            set
            {
                cmbAcceptLevel.SelectedValue = value;
            }
        }

        /// <summary>
        /// Maps each of the four levels to its localized label. Any other value raises a debug
        /// assert and falls back to the enum's own name.
        /// </summary>
        public static string Format(ImageConfigManager.AcceptanceLevel level)
        {
            switch (level)
            {
                case ImageConfigManager.AcceptanceLevel.certified:
                    return HostConfigStrings.ImageProfileAcceptance_Certified;
                case ImageConfigManager.AcceptanceLevel.evteto_accepted:
                    return HostConfigStrings.ImageProfileAcceptance_Accepted;
                case ImageConfigManager.AcceptanceLevel.partner:
                    return HostConfigStrings.ImageProfileAcceptance_PartnerCertified;
                case ImageConfigManager.AcceptanceLevel.community:
                    return HostConfigStrings.ImageProfileAcceptance_CommunitySupported;
                default:
                    // Should never happen.
                    VpxDebug.Assert(false, "An invalid acceptance level was passed: " + level.ToString());
                    return level.ToString();
            }
        }

        static private ListItem CreateItem(ImageConfigManager.AcceptanceLevel level)
        {
            return new ListItem(Format(level), level);
        }

        protected override void ApplyChanges()
        {
            // The selected level, or certified when nothing is selected, is converted to a string
            // by TypeOps.ServerGivenEnumName before it is passed to the manager.
            mImageConfigManager.UpdateAcceptanceLevel(TypeOps.ServerGivenEnumName(AcceptanceLevel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The prompt spans both columns of row 0, and the label and combo share row 2. The
        /// DropDownList style blocks typed text, so only the bound items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHIPALSetting));
            tableLayoutPanel1 = new TableLayoutPanel();
            staticPrompt = new Label();
            cmbAcceptLevel = new ComboBox();
            staticAcceptLevelLbl = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(staticPrompt, 0, 0);
            tableLayoutPanel1.Controls.Add(cmbAcceptLevel, 1, 2);
            tableLayoutPanel1.Controls.Add(staticAcceptLevelLbl, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(staticPrompt, "staticPrompt");
            tableLayoutPanel1.SetColumnSpan(staticPrompt, 2);
            staticPrompt.Name = "staticPrompt";

            cmbAcceptLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAcceptLevel.FormattingEnabled = true;
            resources.ApplyResources(cmbAcceptLevel, "cmbAcceptLevel");
            cmbAcceptLevel.Name = "cmbAcceptLevel";

            resources.ApplyResources(staticAcceptLevelLbl, "staticAcceptLevelLbl");
            staticAcceptLevelLbl.MinimumSize = new Size(0, 21);
            staticAcceptLevelLbl.Name = "staticAcceptLevelLbl";

            AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(tableLayoutPanel1);
            Name = "FormHIPALSetting";
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
