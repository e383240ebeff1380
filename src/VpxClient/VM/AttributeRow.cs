/*
 * Shows one attribute as a name label beside a value label. Callers can only write the two texts,
 * through setter-only properties.
 */
namespace VpxClient.VM
{
    using System.ComponentModel;
    using System.Windows.Forms;
    public class AttributeRow : UserControl
    {
        /// <summary>
        /// The height of a row, and the space the summary leaves between two rows.
        /// </summary>
        public const int HeightDefault = 17;
        public const int HeightMargin = 2;

        private Label mLabelAttrValue;
        private IContainer components = null;
        private Label mLabelAttrName;

        public AttributeRow()
        {
            // This must run first, because the property setters write to labels that this call
            // creates.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both labels show ampersands as plain text, not as shortcut keys, and cut text that is
        /// too long with an ellipsis. Their placement comes from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AttributeRow));
            this.mLabelAttrValue = new Label();
            this.mLabelAttrName = new Label();
            base.SuspendLayout();
            this.mLabelAttrValue.AutoEllipsis = true;
            resources.ApplyResources(this.mLabelAttrValue, "mLabelAttrValue");
            this.mLabelAttrValue.Name = "mLabelAttrValue";
            this.mLabelAttrValue.UseMnemonic = false;
            this.mLabelAttrName.AutoEllipsis = true;
            resources.ApplyResources(this.mLabelAttrName, "mLabelAttrName");
            this.mLabelAttrName.Name = "mLabelAttrName";
            this.mLabelAttrName.UseMnemonic = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.mLabelAttrValue);
            base.Controls.Add(this.mLabelAttrName);
            base.Name = "AttributeRow";
            base.ResumeLayout(false);
        }

        public string AttributeName
        {
            set
            {
                this.mLabelAttrName.Text = value;
            }
        }

        public string AttributeValue
        {
            set
            {
                this.mLabelAttrValue.Text = value;
            }
        }
    }
}
