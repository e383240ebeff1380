/*
 * Builds a popup's body at runtime by copying hidden template controls that the designer lays out
 * in a two-column table panel. Subclasses call AddHeading, AddProperty and AddExplanation in the
 * order the rows should appear, and each call appends one auto-sized row to the content panel. The
 * templates supply sizes, margins, padding and fonts for the copies. The constructors that take a
 * location or an invoking control also set the header text and hide the templates, so that only
 * the appended rows are visible.
 */
using Vmomi.Dvs;
using VpxClient.Common.Localization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.NetworkPassthrough
{
    public class FormPopupNPTBase : Common.Controls.FormPopup
    {
        /// <summary>
        /// Localized texts shared by every subclass; they are read once, when the class is first
        /// used.
        /// </summary>
        protected static readonly string GENERAL_HEADING = Resource.GetString("NetworkPassthrough.FormPopupNPTBase.GeneralHeading");
        protected static readonly string CONFIG_ISSUES_HEADING = Resource.GetString("NetworkPassthrough.FormPopupNPTBase.ConfigIssuesHeading");
        protected static readonly string STATUS_PROPERTY = Resource.GetString("NetworkPassthrough.FormPopupNPTBase.StatusProperty");
        protected static readonly string NO_REASON_EXPLANATION = Resource.GetString("NetworkPassthrough.FormPopupNPTBase.NoReason");
        
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel mContentPanel;
        private System.Windows.Forms.Label mTemplateHeadingLabel;
        /// <summary>
        /// Protected, unlike the other templates, so subclasses can reach the summary row that
        /// AddProperty copies.
        /// </summary>
        protected HostConfig.ConfigSummaryRow mTemplateSummaryRow;
        private System.Windows.Forms.Label mTemplateExplanationLabel;
        private System.Windows.Forms.PictureBox mTemplatePictureBox;

        /// <summary>
        /// Builds the layout only; the templates stay visible and the localized header text is not
        /// applied.
        /// </summary>
        public FormPopupNPTBase()
        {
            InitializeComponent();
        }

        public FormPopupNPTBase(System.Drawing.Point desiredDesktopLocation) : base(desiredDesktopLocation)
        {
            InitializeComponent();
            this.HeaderText = Resource.GetString("NetworkPassthrough.FormPopupNPTBase.HeaderText");
            this.HideTemplateControls();
        }

        public FormPopupNPTBase(System.Windows.Forms.Control invokedFromControl) : base(invokedFromControl)  
        {
            InitializeComponent();
            this.HeaderText = Resource.GetString("NetworkPassthrough.FormPopupNPTBase.HeaderText");
            this.HideTemplateControls();
        }

        /// <summary>
        /// Puts a copy of the heading template in a new row spanning both columns, so the heading
        /// is not squeezed into the icon column.
        /// </summary>
        protected void AddHeading(string text)
        {
            Label headingLabel = this.CloneLabel(this.mTemplateHeadingLabel);
            headingLabel.Text = text;

            this.mContentPanel.RowCount++;
            this.mContentPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.mContentPanel.Controls.Add(headingLabel, 0, this.mContentPanel.RowCount);
            this.mContentPanel.SetColumnSpan(headingLabel, 2);
        }

        /// <summary>
        /// Builds a summary row from the template's size, margin, padding, a cloned font and its
        /// name width, then fills in the key and value, so every property row lines up with the
        /// others.
        /// </summary>
        protected void AddProperty(string key, string value)
        {
            HostConfig.ConfigSummaryRow summaryRow = new HostConfig.ConfigSummaryRow
            {
                Size = new Size(this.mTemplateSummaryRow.Size.Width, this.mTemplateSummaryRow.Size.Height),
                Margin = new Padding(this.mTemplateSummaryRow.Margin.Left, this.mTemplateSummaryRow.Margin.Top, this.mTemplateSummaryRow.Margin.Right, this.mTemplateSummaryRow.Margin.Bottom),
                Padding = new Padding(this.mTemplateSummaryRow.Padding.Left, this.mTemplateSummaryRow.Padding.Top, this.mTemplateSummaryRow.Padding.Right, this.mTemplateSummaryRow.Padding.Bottom),
                Font = (Font)this.mTemplateSummaryRow.Font.Clone(),
                NameWidth = this.mTemplateSummaryRow.NameWidth,
                RowName = key,
                RowValue = value
            };

            this.mContentPanel.RowCount++;
            this.mContentPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.mContentPanel.Controls.Add(summaryRow, 0, this.mContentPanel.RowCount);
            this.mContentPanel.SetColumnSpan(summaryRow, 2);
        }

        /// <summary>
        /// Places the icon in column 0 and the text in column 1 of the same new row; the text label
        /// takes its fixed width from the template.
        /// </summary>
        protected void AddExplanation(string explanation, Image image)
        {
            PictureBox pictureBox = this.ClonePictureBox(this.mTemplatePictureBox);
            Label label = this.CloneLabel(this.mTemplateExplanationLabel);

            label.Text = explanation;
            pictureBox.Image = image;

            this.mContentPanel.RowCount++;
            this.mContentPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.mContentPanel.Controls.Add(pictureBox, 0, this.mContentPanel.RowCount);
            this.mContentPanel.Controls.Add(label, 1, this.mContentPanel.RowCount);
        }

        /// <summary>
        /// The templates stay in the panel as the source of layout values, but they must not show
        /// as rows of their own.
        /// </summary>
        private void HideTemplateControls()
        {
            this.mTemplateHeadingLabel.Visible = false;
            this.mTemplateSummaryRow.Visible = false;
            this.mTemplatePictureBox.Visible = false;
            this.mTemplateExplanationLabel.Visible = false;
        }

        /// <summary>
        /// Copies only the layout properties and a cloned font, so the new label does not share a
        /// Font object with the template; the caller sets Text.
        /// </summary>
        private Label CloneLabel(Label originalLabel)
        {
            return new Label
            {
                AutoSize = originalLabel.AutoSize,
                AutoEllipsis = originalLabel.AutoEllipsis,
                Size = new Size(originalLabel.Size.Width, originalLabel.Size.Height),
                MinimumSize = new Size(originalLabel.MinimumSize.Width, originalLabel.MinimumSize.Height),
                MaximumSize = new Size(originalLabel.MaximumSize.Width, originalLabel.MaximumSize.Height),
                Margin = new Padding(originalLabel.Margin.Left, originalLabel.Margin.Top, originalLabel.Margin.Right, originalLabel.Margin.Bottom),
                Padding = new Padding(originalLabel.Padding.Left, originalLabel.Padding.Top, originalLabel.Padding.Right, originalLabel.Padding.Bottom),
                Font = (Font)originalLabel.Font.Clone()
            };
        }

        /// <summary>
        /// Copies only size and margin; the caller sets the image.
        /// </summary>
        private PictureBox ClonePictureBox(PictureBox originalPictureBox)
        {
            return new PictureBox
            {
                Size = new Size(originalPictureBox.Size.Width, originalPictureBox.Size.Height),
                Margin = new Padding(originalPictureBox.Margin.Left, originalPictureBox.Margin.Top, originalPictureBox.Margin.Right, originalPictureBox.Margin.Bottom)
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The templates fill rows 0 to 2: the heading in row 0, the icon and explanation in row 1,
        /// and the summary row in row 2. The explanation label is fixed at 350 pixels wide and may
        /// grow to 800 high, and AutoEllipsis truncates longer text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupNPTBase));
            this.mContentPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mTemplateHeadingLabel = new System.Windows.Forms.Label();
            this.mTemplateExplanationLabel = new System.Windows.Forms.Label();
            this.mTemplateSummaryRow = new VpxClient.HostConfig.ConfigSummaryRow();
            this.mTemplatePictureBox = new System.Windows.Forms.PictureBox();
            this.mContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mContentPanel
            // 
            resources.ApplyResources(this.mContentPanel, "mContentPanel");
            this.mContentPanel.Controls.Add(this.mTemplateHeadingLabel, 0, 0);
            this.mContentPanel.Controls.Add(this.mTemplateExplanationLabel, 1, 1);
            this.mContentPanel.Controls.Add(this.mTemplateSummaryRow, 0, 2);
            this.mContentPanel.Controls.Add(this.mTemplatePictureBox, 0, 1);
            this.mContentPanel.Name = "mContentPanel";
            // 
            // mTemplateHeadingLabel
            // 
            resources.ApplyResources(this.mTemplateHeadingLabel, "mTemplateHeadingLabel");
            this.mContentPanel.SetColumnSpan(this.mTemplateHeadingLabel, 2);
            this.mTemplateHeadingLabel.Name = "mTemplateHeadingLabel";
            // 
            // mTemplateExplanationLabel
            // 
            this.mTemplateExplanationLabel.AutoEllipsis = true;
            resources.ApplyResources(this.mTemplateExplanationLabel, "mTemplateExplanationLabel");
            this.mTemplateExplanationLabel.MaximumSize = new System.Drawing.Size(350, 800);
            this.mTemplateExplanationLabel.MinimumSize = new System.Drawing.Size(350, 0);
            this.mTemplateExplanationLabel.Name = "mTemplateExplanationLabel";
            // 
            // mTemplateSummaryRow
            // 
            this.mContentPanel.SetColumnSpan(this.mTemplateSummaryRow, 2);
            resources.ApplyResources(this.mTemplateSummaryRow, "mTemplateSummaryRow");
            this.mTemplateSummaryRow.Name = "mTemplateSummaryRow";
            this.mTemplateSummaryRow.NameLeft = 16;
            this.mTemplateSummaryRow.NameWidth = 180;
            this.mTemplateSummaryRow.RowValue = "Value";
            // 
            // mTemplatePictureBox
            // 
            resources.ApplyResources(this.mTemplatePictureBox, "mTemplatePictureBox");
            this.mTemplatePictureBox.Name = "mTemplatePictureBox";
            this.mTemplatePictureBox.TabStop = false;
            // 
            // FormPopupNPTBase
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mContentPanel);
            this.HeaderText = "VMDirectPath Gen. 2";
            this.Name = "FormPopupNPTBase";
            this.mContentPanel.ResumeLayout(false);
            this.mContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
